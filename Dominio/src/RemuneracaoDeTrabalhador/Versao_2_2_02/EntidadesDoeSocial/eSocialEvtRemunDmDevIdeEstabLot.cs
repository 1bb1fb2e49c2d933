namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRemun/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRemunDmDevIdeEstabLot
    {

        private sbyte tpInscField;

        private string nrInscField;

        private string codLotacaoField;

        private sbyte qtdDiasAvField;

        private bool qtdDiasAvFieldSpecified;

        private System.Collections.Generic.List<eSocialEvtRemunDmDevIdeEstabLotRemunPerApur> remunPerApurField;

        public sbyte tpInsc
        {
            get
            {
                return this.tpInscField;
            }
            set
            {
                this.tpInscField = value;
            }
        }

        public string nrInsc
        {
            get
            {
                return this.nrInscField;
            }
            set
            {
                this.nrInscField = value;
            }
        }

        public string codLotacao
        {
            get
            {
                return this.codLotacaoField;
            }
            set
            {
                this.codLotacaoField = value;
            }
        }

        public sbyte qtdDiasAv
        {
            get
            {
                return this.qtdDiasAvField;
            }
            set
            {
                this.qtdDiasAvField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdDiasAvSpecified
        {
            get
            {
                return this.qtdDiasAvFieldSpecified;
            }
            set
            {
                this.qtdDiasAvFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("remunPerApur")]
        public System.Collections.Generic.List<eSocialEvtRemunDmDevIdeEstabLotRemunPerApur> remunPerApur
        {
            get
            {
                return this.remunPerApurField;
            }
            set
            {
                this.remunPerApurField = value;
            }
        }
    }
}
