namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVTermino/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDev
    {

        private string ideDmDevField;

        private System.Collections.Generic.List<eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLot> ideEstabLotField;

        public string ideDmDev
        {
            get
            {
                return this.ideDmDevField;
            }
            set
            {
                this.ideDmDevField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ideEstabLot")]
        public System.Collections.Generic.List<eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLot> ideEstabLot
        {
            get
            {
                return this.ideEstabLotField;
            }
            set
            {
                this.ideEstabLotField = value;
            }
        }
    }
}
