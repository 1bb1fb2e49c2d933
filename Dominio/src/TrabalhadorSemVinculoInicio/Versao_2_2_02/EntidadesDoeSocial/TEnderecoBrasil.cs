namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TEnderecoBrasil
    {

        private string tpLogradField;

        private string dscLogradField;

        private string nrLogradField;

        private string complementoField;

        private string bairroField;

        private string cepField;

        private string codMunicField;

        private TEnderecoBrasilUF ufField;

        public string tpLograd
        {
            get
            {
                return this.tpLogradField;
            }
            set
            {
                this.tpLogradField = value;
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

        public string complemento
        {
            get
            {
                return this.complementoField;
            }
            set
            {
                this.complementoField = value;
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

        public TEnderecoBrasilUF uf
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
