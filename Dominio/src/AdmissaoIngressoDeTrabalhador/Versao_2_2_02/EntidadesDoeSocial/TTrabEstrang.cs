namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TTrabEstrang
    {

        private System.DateTime dtChegadaField;

        private sbyte classTrabEstrangField;

        private string casadoBrField;

        private string filhosBrField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtChegada
        {
            get
            {
                return this.dtChegadaField;
            }
            set
            {
                this.dtChegadaField = value;
            }
        }

        public sbyte classTrabEstrang
        {
            get
            {
                return this.classTrabEstrangField;
            }
            set
            {
                this.classTrabEstrangField = value;
            }
        }

        public string casadoBr
        {
            get
            {
                return this.casadoBrField;
            }
            set
            {
                this.casadoBrField = value;
            }
        }

        public string filhosBr
        {
            get
            {
                return this.filhosBrField;
            }
            set
            {
                this.filhosBrField = value;
            }
        }
    }
}
