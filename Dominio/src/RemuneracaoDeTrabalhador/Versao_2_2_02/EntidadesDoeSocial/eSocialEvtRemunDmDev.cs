namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRemun/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRemunDmDev
    {

        private string ideDmDevField;

        private string codCategField;

        private System.Collections.Generic.List<eSocialEvtRemunDmDevIdeEstabLot> infoPerApurField;

        private System.Collections.Generic.List<eSocialEvtRemunDmDevIdeADC> infoPerAntField;

        public string ideDmDev
        {
            get
            {
                return this.ideDmDevField;
            }
            set
            {
                this.ideDmDevField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string codCateg
        {
            get
            {
                return this.codCategField;
            }
            set
            {
                this.codCategField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ideEstabLot", IsNullable = false)]
        public System.Collections.Generic.List<eSocialEvtRemunDmDevIdeEstabLot> infoPerApur
        {
            get
            {
                return this.infoPerApurField;
            }
            set
            {
                this.infoPerApurField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ideADC", IsNullable = false)]
        public System.Collections.Generic.List<eSocialEvtRemunDmDevIdeADC> infoPerAnt
        {
            get
            {
                return this.infoPerAntField;
            }
            set
            {
                this.infoPerAntField = value;
            }
        }
    }
}
