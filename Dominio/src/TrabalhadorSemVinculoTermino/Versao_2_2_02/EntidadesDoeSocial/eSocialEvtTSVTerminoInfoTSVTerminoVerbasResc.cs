namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVTermino/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVTerminoInfoTSVTerminoVerbasResc
    {

        private System.Collections.Generic.List<eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDev> dmDevField;

        private eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescInfoMV infoMVField;

        [System.Xml.Serialization.XmlElementAttribute("dmDev")]
        public System.Collections.Generic.List<eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDev> dmDev
        {
            get
            {
                return this.dmDevField;
            }
            set
            {
                this.dmDevField = value;
            }
        }

        public eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescInfoMV infoMV
        {
            get
            {
                return this.infoMVField;
            }
            set
            {
                this.infoMVField = value;
            }
        }
    }
}
