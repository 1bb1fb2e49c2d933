namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRmnRPPS/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRmnRPPSDmDevIdeADCIdePeriodo
    {

        private string perRefField;

        private System.Collections.Generic.List<eSocialEvtRmnRPPSDmDevIdeADCIdePeriodoIdeEstab> ideEstabField;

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

        [System.Xml.Serialization.XmlElementAttribute("ideEstab")]
        public System.Collections.Generic.List<eSocialEvtRmnRPPSDmDevIdeADCIdePeriodoIdeEstab> ideEstab
        {
            get
            {
                return this.ideEstabField;
            }
            set
            {
                this.ideEstabField = value;
            }
        }
    }
}
