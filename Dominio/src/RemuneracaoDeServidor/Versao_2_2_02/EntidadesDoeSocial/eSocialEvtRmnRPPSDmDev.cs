namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRmnRPPS/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRmnRPPSDmDev
    {

        private string ideDmDevField;

        private System.Collections.Generic.List<eSocialEvtRmnRPPSDmDevIdeEstab> infoPerApurField;

        private System.Collections.Generic.List<eSocialEvtRmnRPPSDmDevIdeADC> infoPerAntField;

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

        [System.Xml.Serialization.XmlArrayItemAttribute("ideEstab", IsNullable = false)]
        public System.Collections.Generic.List<eSocialEvtRmnRPPSDmDevIdeEstab> infoPerApur
        {
            get
            {
                return this.infoPerApurField;
            }
            set
            {
                this.infoPerApurField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ideADC", IsNullable = false)]
        public System.Collections.Generic.List<eSocialEvtRmnRPPSDmDevIdeADC> infoPerAnt
        {
            get
            {
                return this.infoPerAntField;
            }
            set
            {
                this.infoPerAntField = value;
            }
        }
    }
}
