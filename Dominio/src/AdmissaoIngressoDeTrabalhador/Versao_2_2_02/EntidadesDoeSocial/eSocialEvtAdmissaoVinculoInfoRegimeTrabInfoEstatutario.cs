namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoEstatutario
    {

        private sbyte indProvimField;

        private sbyte tpProvField;

        private System.DateTime dtNomeacaoField;

        private System.DateTime dtPosseField;

        private System.DateTime dtExercicioField;

        private sbyte tpPlanRPField;

        private bool tpPlanRPFieldSpecified;

        private eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoEstatutarioInfoDecJud infoDecJudField;

        public sbyte indProvim
        {
            get
            {
                return this.indProvimField;
            }
            set
            {
                this.indProvimField = value;
            }
        }

        public sbyte tpProv
        {
            get
            {
                return this.tpProvField;
            }
            set
            {
                this.tpProvField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtNomeacao
        {
            get
            {
                return this.dtNomeacaoField;
            }
            set
            {
                this.dtNomeacaoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtPosse
        {
            get
            {
                return this.dtPosseField;
            }
            set
            {
                this.dtPosseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtExercicio
        {
            get
            {
                return this.dtExercicioField;
            }
            set
            {
                this.dtExercicioField = value;
            }
        }

        public sbyte tpPlanRP
        {
            get
            {
                return this.tpPlanRPField;
            }
            set
            {
                this.tpPlanRPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpPlanRPSpecified
        {
            get
            {
                return this.tpPlanRPFieldSpecified;
            }
            set
            {
                this.tpPlanRPFieldSpecified = value;
            }
        }

        public eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoEstatutarioInfoDecJud infoDecJud
        {
            get
            {
                return this.infoDecJudField;
            }
            set
            {
                this.infoDecJudField = value;
            }
        }
    }
}
