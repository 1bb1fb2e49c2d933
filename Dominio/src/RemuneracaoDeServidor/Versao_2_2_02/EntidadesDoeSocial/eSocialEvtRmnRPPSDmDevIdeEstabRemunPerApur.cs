namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRmnRPPS/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRmnRPPSDmDevIdeEstabRemunPerApur
    {

        private string matriculaField;

        private string codCategField;

        private System.Collections.Generic.List<TItemRemunRPPS> itensRemunField;

        public string matricula
        {
            get
            {
                return this.matriculaField;
            }
            set
            {
                this.matriculaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string codCateg
        {
            get
            {
                return this.codCategField;
            }
            set
            {
                this.codCategField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("itensRemun")]
        public System.Collections.Generic.List<TItemRemunRPPS> itensRemun
        {
            get
            {
                return this.itensRemunField;
            }
            set
            {
                this.itensRemunField = value;
            }
        }
    }
}
