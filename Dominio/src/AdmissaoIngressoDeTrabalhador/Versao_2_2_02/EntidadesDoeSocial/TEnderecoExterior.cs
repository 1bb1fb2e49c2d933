namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TEnderecoExterior
    {

        private string paisResidField;

        private string dscLogradField;

        private string nrLogradField;

        private string complementoField;

        private string bairroField;

        private string nmCidField;

        private string codPostalField;

        public string paisResid
        {
            get
            {
                return this.paisResidField;
            }
            set
            {
                this.paisResidField = value;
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

        public string nmCid
        {
            get
            {
                return this.nmCidField;
            }
            set
            {
                this.nmCidField = value;
            }
        }

        public string codPostal
        {
            get
            {
                return this.codPostalField;
            }
            set
            {
                this.codPostalField = value;
            }
        }
    }
}
