namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtRmnRPPS/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtRmnRPPS/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TItemRemunRPPS
    {

        private string codRubrField;

        private string ideTabRubrField;

        private decimal qtdRubrField;

        private bool qtdRubrFieldSpecified;

        private decimal fatorRubrField;

        private bool fatorRubrFieldSpecified;

        private decimal vrUnitField;

        private bool vrUnitFieldSpecified;

        private decimal vrRubrField;

        public string codRubr
        {
            get
            {
                return this.codRubrField;
            }
            set
            {
                this.codRubrField = value;
            }
        }

        public string ideTabRubr
        {
            get
            {
                return this.ideTabRubrField;
            }
            set
            {
                this.ideTabRubrField = value;
            }
        }

        public decimal qtdRubr
        {
            get
            {
                return this.qtdRubrField;
            }
            set
            {
                this.qtdRubrField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdRubrSpecified
        {
            get
            {
                return this.qtdRubrFieldSpecified;
            }
            set
            {
                this.qtdRubrFieldSpecified = value;
            }
        }

        public decimal fatorRubr
        {
            get
            {
                return this.fatorRubrField;
            }
            set
            {
                this.fatorRubrField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fatorRubrSpecified
        {
            get
            {
                return this.fatorRubrFieldSpecified;
            }
            set
            {
                this.fatorRubrFieldSpecified = value;
            }
        }

        public decimal vrUnit
        {
            get
            {
                return this.vrUnitField;
            }
            set
            {
                this.vrUnitField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vrUnitSpecified
        {
            get
            {
                return this.vrUnitFieldSpecified;
            }
            set
            {
                this.vrUnitFieldSpecified = value;
            }
        }

        public decimal vrRubr
        {
            get
            {
                return this.vrRubrField;
            }
            set
            {
                this.vrRubrField = value;
            }
        }
    }
}
