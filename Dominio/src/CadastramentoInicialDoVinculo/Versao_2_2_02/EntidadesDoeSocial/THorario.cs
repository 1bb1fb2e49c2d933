namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class THorario
    {

        private sbyte diaField;

        private string codHorContratField;

        public sbyte dia
        {
            get
            {
                return this.diaField;
            }
            set
            {
                this.diaField = value;
            }
        }

        public string codHorContrat
        {
            get
            {
                return this.codHorContratField;
            }
            set
            {
                this.codHorContratField = value;
            }
        }
    }
}
