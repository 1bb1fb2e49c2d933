namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVTermino/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVTermino
    {

        private TIdeEveTrab ideEventoField;

        private TEmpregador ideEmpregadorField;

        private eSocialEvtTSVTerminoIdeTrabSemVinculo ideTrabSemVinculoField;

        private eSocialEvtTSVTerminoInfoTSVTermino infoTSVTerminoField;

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

        public eSocialEvtTSVTerminoIdeTrabSemVinculo ideTrabSemVinculo
        {
            get
            {
                return this.ideTrabSemVinculoField;
            }
            set
            {
                this.ideTrabSemVinculoField = value;
            }
        }

        public eSocialEvtTSVTerminoInfoTSVTermino infoTSVTermino
        {
            get
            {
                return this.infoTSVTerminoField;
            }
            set
            {
                this.infoTSVTerminoField = value;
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
