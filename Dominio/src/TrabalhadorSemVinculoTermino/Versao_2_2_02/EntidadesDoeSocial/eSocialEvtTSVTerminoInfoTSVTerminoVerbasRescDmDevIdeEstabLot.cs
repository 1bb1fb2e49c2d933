namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVTermino/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLot
    {

        private sbyte tpInscField;

        private string nrInscField;

        private string codLotacaoField;

        private System.Collections.Generic.List<eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotDetVerbas> detVerbasField;

        private eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotInfoAgNocivo infoAgNocivoField;

        private eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotInfoSimples infoSimplesField;

        public sbyte tpInsc
        {
            get
            {
                return this.tpInscField;
            }
            set
            {
                this.tpInscField = value;
            }
        }

        public string nrInsc
        {
            get
            {
                return this.nrInscField;
            }
            set
            {
                this.nrInscField = value;
            }
        }

        public string codLotacao
        {
            get
            {
                return this.codLotacaoField;
            }
            set
            {
                this.codLotacaoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("detVerbas")]
        public System.Collections.Generic.List<eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotDetVerbas> detVerbas
        {
            get
            {
                return this.detVerbasField;
            }
            set
            {
                this.detVerbasField = value;
            }
        }

        public eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotInfoAgNocivo infoAgNocivo
        {
            get
            {
                return this.infoAgNocivoField;
            }
            set
            {
                this.infoAgNocivoField = value;
            }
        }

        public eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotInfoSimples infoSimples
        {
            get
            {
                return this.infoSimplesField;
            }
            set
            {
                this.infoSimplesField = value;
            }
        }
    }
}
