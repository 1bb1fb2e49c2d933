namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioAgeIntegracao
    {

        private string cnpjAgntIntegField;

        private string nmRazaoField;

        private string dscLogradField;

        private string nrLogradField;

        private string bairroField;

        private string cepField;

        private string codMunicField;

        private eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioAgeIntegracaoUF ufField;

        public string cnpjAgntInteg
        {
            get
            {
                return this.cnpjAgntIntegField;
            }
            set
            {
                this.cnpjAgntIntegField = value;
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

        public eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioAgeIntegracaoUF uf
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
    }
}
