namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRmnRPPS/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRmnRPPSDmDevIdeEstab
    {

        private sbyte tpInscField;

        private string nrInscField;

        private System.Collections.Generic.List<eSocialEvtRmnRPPSDmDevIdeEstabRemunPerApur> remunPerApurField;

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

        [System.Xml.Serialization.XmlElementAttribute("remunPerApur")]
        public System.Collections.Generic.List<eSocialEvtRmnRPPSDmDevIdeEstabRemunPerApur> remunPerApur
        {
            get
            {
                return this.remunPerApurField;
            }
            set
            {
                this.remunPerApurField = value;
            }
        }
    }
}
