namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRemun/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRemunDmDevIdeEstabLotRemunPerApur
    {

        private string matriculaField;

        private sbyte indSimplesField;

        private bool indSimplesFieldSpecified;

        private System.Collections.Generic.List<TItemRemuneracao> itensRemunField;

        private eSocialEvtRemunDmDevIdeEstabLotRemunPerApurInfoAgNocivo infoAgNocivoField;

        public string matricula
        {
            get
            {
                return this.matriculaField;
            }
            set
            {
                this.matriculaField = value;
            }
        }

        public sbyte indSimples
        {
            get
            {
                return this.indSimplesField;
            }
            set
            {
                this.indSimplesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool indSimplesSpecified
        {
            get
            {
                return this.indSimplesFieldSpecified;
            }
            set
            {
                this.indSimplesFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("itensRemun")]
        public System.Collections.Generic.List<TItemRemuneracao> itensRemun
        {
            get
            {
                return this.itensRemunField;
            }
            set
            {
                this.itensRemunField = value;
            }
        }

        public eSocialEvtRemunDmDevIdeEstabLotRemunPerApurInfoAgNocivo infoAgNocivo
        {
            get
            {
                return this.infoAgNocivoField;
            }
            set
            {
                this.infoAgNocivoField = value;
            }
        }
    }
}
