namespace Dominio.Estabelecimentos.Versao_2_4.EntidadesDoeSocial
{
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_00", IsNullable = true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_00")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TPeriodoValidade
    {
        private string iniValidField;

        private string fimValidField;

        public string iniValid
        {
            get
            {
                return this.iniValidField;
            }
            set
            {
                this.iniValidField = value;
            }
        }

        public string fimValid
        {
            get
            {
                return this.fimValidField;
            }
            set
            {
                this.fimValidField = value;
            }
        }
    }
}
