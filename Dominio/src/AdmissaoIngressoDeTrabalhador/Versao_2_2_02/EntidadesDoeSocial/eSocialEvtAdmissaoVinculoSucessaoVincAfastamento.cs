namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtAdmissaoVinculoSucessaoVincAfastamento
    {

        private System.DateTime dtIniAfastField;

        private string codMotAfastField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtIniAfast
        {
            get
            {
                return this.dtIniAfastField;
            }
            set
            {
                this.dtIniAfastField = value;
            }
        }

        public string codMotAfast
        {
            get
            {
                return this.codMotAfastField;
            }
            set
            {
                this.codMotAfastField = value;
            }
        }
    }
}
