namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TCnh
    {

        private string nrRegCnhField;

        private System.DateTime dtExpedField;

        private bool dtExpedFieldSpecified;

        private TCnhUfCnh ufCnhField;

        private System.DateTime dtValidField;

        private System.DateTime dtPriHabField;

        private bool dtPriHabFieldSpecified;

        private string categoriaCnhField;

        public string nrRegCnh
        {
            get
            {
                return this.nrRegCnhField;
            }
            set
            {
                this.nrRegCnhField = value;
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

        public TCnhUfCnh ufCnh
        {
            get
            {
                return this.ufCnhField;
            }
            set
            {
                this.ufCnhField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtPriHab
        {
            get
            {
                return this.dtPriHabField;
            }
            set
            {
                this.dtPriHabField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dtPriHabSpecified
        {
            get
            {
                return this.dtPriHabFieldSpecified;
            }
            set
            {
                this.dtPriHabFieldSpecified = value;
            }
        }

        public string categoriaCnh
        {
            get
            {
                return this.categoriaCnhField;
            }
            set
            {
                this.categoriaCnhField = value;
            }
        }
    }
}
