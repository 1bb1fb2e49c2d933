namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TDadosContratoHorContratual
    {

        private decimal qtdHrsSemField;

        private bool qtdHrsSemFieldSpecified;

        private sbyte tpJornadaField;

        private string dscTpJornField;

        private string tmpParcField;

        private System.Collections.Generic.List<THorario> horarioField;

        public decimal qtdHrsSem
        {
            get
            {
                return this.qtdHrsSemField;
            }
            set
            {
                this.qtdHrsSemField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdHrsSemSpecified
        {
            get
            {
                return this.qtdHrsSemFieldSpecified;
            }
            set
            {
                this.qtdHrsSemFieldSpecified = value;
            }
        }

        public sbyte tpJornada
        {
            get
            {
                return this.tpJornadaField;
            }
            set
            {
                this.tpJornadaField = value;
            }
        }

        public string dscTpJorn
        {
            get
            {
                return this.dscTpJornField;
            }
            set
            {
                this.dscTpJornField = value;
            }
        }

        public string tmpParc
        {
            get
            {
                return this.tmpParcField;
            }
            set
            {
                this.tmpParcField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("horario")]
        public System.Collections.Generic.List<THorario> horario
        {
            get
            {
                return this.horarioField;
            }
            set
            {
                this.horarioField = value;
            }
        }
    }
}
