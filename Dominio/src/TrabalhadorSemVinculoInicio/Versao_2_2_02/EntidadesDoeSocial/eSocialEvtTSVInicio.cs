namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVInicio
    {

        private TIdeEveTrab ideEventoField;

        private TEmpregador ideEmpregadorField;

        private eSocialEvtTSVInicioTrabalhador trabalhadorField;

        private eSocialEvtTSVInicioInfoTSVInicio infoTSVInicioField;

        private string IdField;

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

        public eSocialEvtTSVInicioTrabalhador trabalhador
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

        public eSocialEvtTSVInicioInfoTSVInicio infoTSVInicio
        {
            get
            {
                return this.infoTSVInicioField;
            }
            set
            {
                this.infoTSVInicioField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
        public string Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                this.IdField = value;
            }
        }
    }
}
