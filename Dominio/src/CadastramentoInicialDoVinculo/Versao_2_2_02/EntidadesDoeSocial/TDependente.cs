namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TDependente
    {

        private string tpDepField;

        private string nmDepField;

        private System.DateTime dtNasctoField;

        private string cpfDepField;

        private string depIRRFField;

        private string depSFField;

        private string depPlanField;

        private string incTrabField;

        public string tpDep
        {
            get
            {
                return this.tpDepField;
            }
            set
            {
                this.tpDepField = value;
            }
        }

        public string nmDep
        {
            get
            {
                return this.nmDepField;
            }
            set
            {
                this.nmDepField = value;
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

        public string cpfDep
        {
            get
            {
                return this.cpfDepField;
            }
            set
            {
                this.cpfDepField = value;
            }
        }

        public string depIRRF
        {
            get
            {
                return this.depIRRFField;
            }
            set
            {
                this.depIRRFField = value;
            }
        }

        public string depSF
        {
            get
            {
                return this.depSFField;
            }
            set
            {
                this.depSFField = value;
            }
        }

        public string depPlan
        {
            get
            {
                return this.depPlanField;
            }
            set
            {
                this.depPlanField = value;
            }
        }

        public string incTrab
        {
            get
            {
                return this.incTrabField;
            }
            set
            {
                this.incTrabField = value;
            }
        }
    }
}
