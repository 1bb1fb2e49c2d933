namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRemun/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRemunIdeTrabalhadorInfoMV
    {

        private sbyte indMVField;

        private System.Collections.Generic.List<TRemunOutrasEmpresas> remunOutrEmprField;

        public sbyte indMV
        {
            get
            {
                return this.indMVField;
            }
            set
            {
                this.indMVField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("remunOutrEmpr")]
        public System.Collections.Generic.List<TRemunOutrasEmpresas> remunOutrEmpr
        {
            get
            {
                return this.remunOutrEmprField;
            }
            set
            {
                this.remunOutrEmprField = value;
            }
        }
    }
}
