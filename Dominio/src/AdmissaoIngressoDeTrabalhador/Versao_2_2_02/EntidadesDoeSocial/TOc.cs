namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TOc
    {

        private string nrOcField;

        private string orgaoEmissorField;

        private System.DateTime dtExpedField;

        private bool dtExpedFieldSpecified;

        private System.DateTime dtValidField;

        private bool dtValidFieldSpecified;

        public string nrOc
        {
            get
            {
                return this.nrOcField;
            }
            set
            {
                this.nrOcField = value;
            }
        }

        public string orgaoEmissor
        {
            get
            {
                return this.orgaoEmissorField;
            }
            set
            {
                this.orgaoEmissorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtExped
        {
            get
            {
                return this.dtExpedField;
            }
            set
            {
                this.dtExpedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dtExpedSpecified
        {
            get
            {
                return this.dtExpedFieldSpecified;
            }
            set
            {
                this.dtExpedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtValid
        {
            get
            {
                return this.dtValidField;
            }
            set
            {
                this.dtValidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dtValidSpecified
        {
            get
            {
                return this.dtValidFieldSpecified;
            }
            set
            {
                this.dtValidFieldSpecified = value;
            }
        }
    }
}
