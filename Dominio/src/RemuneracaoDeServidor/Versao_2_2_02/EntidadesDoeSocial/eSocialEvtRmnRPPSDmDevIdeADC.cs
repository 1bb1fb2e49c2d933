namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRmnRPPS/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRmnRPPSDmDevIdeADC
    {

        private System.DateTime dtLeiField;

        private string nrLeiField;

        private System.DateTime dtEfField;

        private bool dtEfFieldSpecified;

        private System.Collections.Generic.List<eSocialEvtRmnRPPSDmDevIdeADCIdePeriodo> idePeriodoField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtLei
        {
            get
            {
                return this.dtLeiField;
            }
            set
            {
                this.dtLeiField = value;
            }
        }

        public string nrLei
        {
            get
            {
                return this.nrLeiField;
            }
            set
            {
                this.nrLeiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtEf
        {
            get
            {
                return this.dtEfField;
            }
            set
            {
                this.dtEfField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dtEfSpecified
        {
            get
            {
                return this.dtEfFieldSpecified;
            }
            set
            {
                this.dtEfFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("idePeriodo")]
        public System.Collections.Generic.List<eSocialEvtRmnRPPSDmDevIdeADCIdePeriodo> idePeriodo
        {
            get
            {
                return this.idePeriodoField;
            }
            set
            {
                this.idePeriodoField = value;
            }
        }
    }
}
