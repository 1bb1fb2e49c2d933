namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVTermino/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVTerminoInfoTSVTermino
    {

        private System.DateTime dtTermField;

        private string mtvDesligTSVField;

        private eSocialEvtTSVTerminoInfoTSVTerminoVerbasResc verbasRescField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtTerm
        {
            get
            {
                return this.dtTermField;
            }
            set
            {
                this.dtTermField = value;
            }
        }

        public string mtvDesligTSV
        {
            get
            {
                return this.mtvDesligTSVField;
            }
            set
            {
                this.mtvDesligTSVField = value;
            }
        }

        public eSocialEvtTSVTerminoInfoTSVTerminoVerbasResc verbasResc
        {
            get
            {
                return this.verbasRescField;
            }
            set
            {
                this.verbasRescField = value;
            }
        }
    }
}
