namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtAdmissaoTrabalhadorNascimento
    {

        private System.DateTime dtNasctoField;

        private string codMunicField;

        private eSocialEvtAdmissaoTrabalhadorNascimentoUF ufField;

        private bool ufFieldSpecified;

        private string paisNasctoField;

        private string paisNacField;

        private string nmMaeField;

        private string nmPaiField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtNascto
        {
            get
            {
                return this.dtNasctoField;
            }
            set
            {
                this.dtNasctoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string codMunic
        {
            get
            {
                return this.codMunicField;
            }
            set
            {
                this.codMunicField = value;
            }
        }

        public eSocialEvtAdmissaoTrabalhadorNascimentoUF uf
        {
            get
            {
                return this.ufField;
            }
            set
            {
                this.ufField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ufSpecified
        {
            get
            {
                return this.ufFieldSpecified;
            }
            set
            {
                this.ufFieldSpecified = value;
            }
        }

        public string paisNascto
        {
            get
            {
                return this.paisNasctoField;
            }
            set
            {
                this.paisNasctoField = value;
            }
        }

        public string paisNac
        {
            get
            {
                return this.paisNacField;
            }
            set
            {
                this.paisNacField = value;
            }
        }

        public string nmMae
        {
            get
            {
                return this.nmMaeField;
            }
            set
            {
                this.nmMaeField = value;
            }
        }

        public string nmPai
        {
            get
            {
                return this.nmPaiField;
            }
            set
            {
                this.nmPaiField = value;
            }
        }
    }
}
