namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TCessaoTrab
    {

        private string categOrigField;

        private string cnpjCedntField;

        private string matricCedField;

        private System.DateTime dtAdmCedField;

        private sbyte tpRegTrabField;

        private sbyte tpRegPrevField;

        private sbyte infOnusField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string categOrig
        {
            get
            {
                return this.categOrigField;
            }
            set
            {
                this.categOrigField = value;
            }
        }

        public string cnpjCednt
        {
            get
            {
                return this.cnpjCedntField;
            }
            set
            {
                this.cnpjCedntField = value;
            }
        }

        public string matricCed
        {
            get
            {
                return this.matricCedField;
            }
            set
            {
                this.matricCedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtAdmCed
        {
            get
            {
                return this.dtAdmCedField;
            }
            set
            {
                this.dtAdmCedField = value;
            }
        }

        public sbyte tpRegTrab
        {
            get
            {
                return this.tpRegTrabField;
            }
            set
            {
                this.tpRegTrabField = value;
            }
        }

        public sbyte tpRegPrev
        {
            get
            {
                return this.tpRegPrevField;
            }
            set
            {
                this.tpRegPrevField = value;
            }
        }

        public sbyte infOnus
        {
            get
            {
                return this.infOnusField;
            }
            set
            {
                this.infOnusField = value;
            }
        }
    }
}
