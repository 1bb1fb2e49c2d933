namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRemun/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRemun
    {

        private eSocialEvtRemunIdeEvento ideEventoField;

        private TEmpregador ideEmpregadorField;

        private eSocialEvtRemunIdeTrabalhador ideTrabalhadorField;

        private System.Collections.Generic.List<eSocialEvtRemunDmDev> dmDevField;

        private string IdField;

        public eSocialEvtRemunIdeEvento ideEvento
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

        public TEmpregador ideEmpregador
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

        public eSocialEvtRemunIdeTrabalhador ideTrabalhador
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
        public System.Collections.Generic.List<eSocialEvtRemunDmDev> dmDev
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
