namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRmnRPPS/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRmnRPPS
    {

        private TIdeEveFopag ideEventoField;

        private TEmprPJ ideEmpregadorField;

        private eSocialEvtRmnRPPSIdeTrabalhador ideTrabalhadorField;

        private System.Collections.Generic.List<eSocialEvtRmnRPPSDmDev> dmDevField;

        private string IdField;

        public TIdeEveFopag ideEvento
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

        public TEmprPJ ideEmpregador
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

        public eSocialEvtRmnRPPSIdeTrabalhador ideTrabalhador
        {
            get
            {
                return this.ideTrabalhadorField;
            }
            set
            {
                this.ideTrabalhadorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("dmDev")]
        public System.Collections.Generic.List<eSocialEvtRmnRPPSDmDev> dmDev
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
