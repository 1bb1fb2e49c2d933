namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioInstEnsino
    {

        private string cnpjInstEnsinoField;

        private string nmRazaoField;

        private string dscLogradField;

        private string nrLogradField;

        private string bairroField;

        private string cepField;

        private string codMunicField;

        private eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioInstEnsinoUF ufField;

        private bool ufFieldSpecified;

        public string cnpjInstEnsino
        {
            get
            {
                return this.cnpjInstEnsinoField;
            }
            set
            {
                this.cnpjInstEnsinoField = value;
            }
        }

        public string nmRazao
        {
            get
            {
                return this.nmRazaoField;
            }
            set
            {
                this.nmRazaoField = value;
            }
        }

        public string dscLograd
        {
            get
            {
                return this.dscLogradField;
            }
            set
            {
                this.dscLogradField = value;
            }
        }

        public string nrLograd
        {
            get
            {
                return this.nrLogradField;
            }
            set
            {
                this.nrLogradField = value;
            }
        }

        public string bairro
        {
            get
            {
                return this.bairroField;
            }
            set
            {
                this.bairroField = value;
            }
        }

        public string cep
        {
            get
            {
                return this.cepField;
            }
            set
            {
                this.cepField = value;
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

        public eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioInstEnsinoUF uf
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
    }
}
