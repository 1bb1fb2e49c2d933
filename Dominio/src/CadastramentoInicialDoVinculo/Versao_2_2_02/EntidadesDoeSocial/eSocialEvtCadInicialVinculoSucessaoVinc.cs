namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtCadInicialVinculoSucessaoVinc
    {

        private string cnpjEmpregAntField;

        private string matricAntField;

        private System.DateTime dtIniVinculoField;

        public string cnpjEmpregAnt
        {
            get
            {
                return this.cnpjEmpregAntField;
            }
            set
            {
                this.cnpjEmpregAntField = value;
            }
        }

        public string matricAnt
        {
            get
            {
                return this.matricAntField;
            }
            set
            {
                this.matricAntField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtIniVinculo
        {
            get
            {
                return this.dtIniVinculoField;
            }
            set
            {
                this.dtIniVinculoField = value;
            }
        }
    }
}
