namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TFgts
    {

        private string opcFGTSField;

        private System.DateTime dtOpcFGTSField;

        private bool dtOpcFGTSFieldSpecified;

        public string opcFGTS
        {
            get
            {
                return this.opcFGTSField;
            }
            set
            {
                this.opcFGTSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtOpcFGTS
        {
            get
            {
                return this.dtOpcFGTSField;
            }
            set
            {
                this.dtOpcFGTSField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dtOpcFGTSSpecified
        {
            get
            {
                return this.dtOpcFGTSFieldSpecified;
            }
            set
            {
                this.dtOpcFGTSFieldSpecified = value;
            }
        }
    }
}
