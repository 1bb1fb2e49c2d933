namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TContato
    {

        private string fonePrincField;

        private string foneAlternatField;

        private string emailPrincField;

        private string emailAlternatField;

        public string fonePrinc
        {
            get
            {
                return this.fonePrincField;
            }
            set
            {
                this.fonePrincField = value;
            }
        }

        public string foneAlternat
        {
            get
            {
                return this.foneAlternatField;
            }
            set
            {
                this.foneAlternatField = value;
            }
        }

        public string emailPrinc
        {
            get
            {
                return this.emailPrincField;
            }
            set
            {
                this.emailPrincField = value;
            }
        }

        public string emailAlternat
        {
            get
            {
                return this.emailAlternatField;
            }
            set
            {
                this.emailAlternatField = value;
            }
        }
    }
}
