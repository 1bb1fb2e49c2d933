namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtCadInicial
    {

        private TIdeEveTrab ideEventoField;

        private TEmpregador ideEmpregadorField;

        private eSocialEvtCadInicialTrabalhador trabalhadorField;

        private eSocialEvtCadInicialVinculo vinculoField;

        private string idField;

        public TIdeEveTrab ideEvento
        {
            get
            {
                return this.ideEventoField;
            }
            set
            {
                this.ideEventoField = value;
            }
        }

        public TEmpregador ideEmpregador
        {
            get
            {
                return this.ideEmpregadorField;
            }
            set
            {
                this.ideEmpregadorField = value;
            }
        }

        public eSocialEvtCadInicialTrabalhador trabalhador
        {
            get
            {
                return this.trabalhadorField;
            }
            set
            {
                this.trabalhadorField = value;
            }
        }

        public eSocialEvtCadInicialVinculo vinculo
        {
            get
            {
                return this.vinculoField;
            }
            set
            {
                this.vinculoField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
}
