namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVTermino/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotInfoSimples
    {

        private sbyte indSimplesField;

        public sbyte indSimples
        {
            get
            {
                return this.indSimplesField;
            }
            set
            {
                this.indSimplesField = value;
            }
        }
    }
}
