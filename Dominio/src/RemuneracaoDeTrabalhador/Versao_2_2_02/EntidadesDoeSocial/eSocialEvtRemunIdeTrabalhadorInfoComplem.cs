namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRemun/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRemunIdeTrabalhadorInfoComplem
    {

        private string nmTrabField;

        private System.DateTime dtNasctoField;

        private string codCBOField;

        private sbyte natAtividadeField;

        private bool natAtividadeFieldSpecified;

        private sbyte qtdDiasTrabField;

        private bool qtdDiasTrabFieldSpecified;

        public string nmTrab
        {
            get
            {
                return this.nmTrabField;
            }
            set
            {
                this.nmTrabField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtNascto
        {
            get
            {
                return this.dtNasctoField;
            }
            set
            {
                this.dtNasctoField = value;
            }
        }

        public string codCBO
        {
            get
            {
                return this.codCBOField;
            }
            set
            {
                this.codCBOField = value;
            }
        }

        public sbyte natAtividade
        {
            get
            {
                return this.natAtividadeField;
            }
            set
            {
                this.natAtividadeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool natAtividadeSpecified
        {
            get
            {
                return this.natAtividadeFieldSpecified;
            }
            set
            {
                this.natAtividadeFieldSpecified = value;
            }
        }

        public sbyte qtdDiasTrab
        {
            get
            {
                return this.qtdDiasTrabField;
            }
            set
            {
                this.qtdDiasTrabField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdDiasTrabSpecified
        {
            get
            {
                return this.qtdDiasTrabFieldSpecified;
            }
            set
            {
                this.qtdDiasTrabFieldSpecified = value;
            }
        }
    }
}
