namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TDadosContratoDuracao
    {

        private sbyte tpContrField;

        private System.DateTime dtTermField;

        private bool dtTermFieldSpecified;

        public sbyte tpContr
        {
            get
            {
                return this.tpContrField;
            }
            set
            {
                this.tpContrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtTerm
        {
            get
            {
                return this.dtTermField;
            }
            set
            {
                this.dtTermField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dtTermSpecified
        {
            get
            {
                return this.dtTermFieldSpecified;
            }
            set
            {
                this.dtTermFieldSpecified = value;
            }
        }
    }
}
