namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRemun/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRemunDmDevIdeADCIdePeriodo
    {

        private string perRefField;

        private System.Collections.Generic.List<eSocialEvtRemunDmDevIdeADCIdePeriodoIdeEstabLot> ideEstabLotField;

        public string perRef
        {
            get
            {
                return this.perRefField;
            }
            set
            {
                this.perRefField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ideEstabLot")]
        public System.Collections.Generic.List<eSocialEvtRemunDmDevIdeADCIdePeriodoIdeEstabLot> ideEstabLot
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
