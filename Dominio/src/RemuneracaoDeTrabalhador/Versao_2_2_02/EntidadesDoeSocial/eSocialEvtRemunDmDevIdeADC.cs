namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRemun/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRemunDmDevIdeADC
    {

        private System.DateTime dtAcConvField;

        private string tpAcConvField;

        private System.DateTime dtEfAcConvField;

        private bool dtEfAcConvFieldSpecified;

        private string dscField;

        private System.Collections.Generic.List<eSocialEvtRemunDmDevIdeADCIdePeriodo> idePeriodoField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtAcConv
        {
            get
            {
                return this.dtAcConvField;
            }
            set
            {
                this.dtAcConvField = value;
            }
        }

        public string tpAcConv
        {
            get
            {
                return this.tpAcConvField;
            }
            set
            {
                this.tpAcConvField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtEfAcConv
        {
            get
            {
                return this.dtEfAcConvField;
            }
            set
            {
                this.dtEfAcConvField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dtEfAcConvSpecified
        {
            get
            {
                return this.dtEfAcConvFieldSpecified;
            }
            set
            {
                this.dtEfAcConvFieldSpecified = value;
            }
        }

        public string dsc
        {
            get
            {
                return this.dscField;
            }
            set
            {
                this.dscField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("idePeriodo")]
        public System.Collections.Generic.List<eSocialEvtRemunDmDevIdeADCIdePeriodo> idePeriodo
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
