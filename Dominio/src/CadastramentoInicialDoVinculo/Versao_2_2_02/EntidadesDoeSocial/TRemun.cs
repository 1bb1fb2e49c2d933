namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TRemun
    {

        private decimal vrSalFxField;

        private sbyte undSalFixoField;

        private string dscSalVarField;

        public decimal vrSalFx
        {
            get
            {
                return this.vrSalFxField;
            }
            set
            {
                this.vrSalFxField = value;
            }
        }

        public sbyte undSalFixo
        {
            get
            {
                return this.undSalFixoField;
            }
            set
            {
                this.undSalFixoField = value;
            }
        }

        public string dscSalVar
        {
            get
            {
                return this.dscSalVarField;
            }
            set
            {
                this.dscSalVarField = value;
            }
        }
    }
}
