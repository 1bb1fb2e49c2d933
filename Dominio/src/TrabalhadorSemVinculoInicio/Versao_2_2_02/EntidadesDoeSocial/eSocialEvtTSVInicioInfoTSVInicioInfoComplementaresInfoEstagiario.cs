namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiario
    {

        private string natEstagioField;

        private sbyte nivEstagioField;

        private string areaAtuacaoField;

        private string nrApolField;

        private decimal vlrBolsaField;

        private bool vlrBolsaFieldSpecified;

        private System.DateTime dtPrevTermField;

        private eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioInstEnsino instEnsinoField;

        private eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioAgeIntegracao ageIntegracaoField;

        private eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioSupervisorEstagio supervisorEstagioField;

        public string natEstagio
        {
            get
            {
                return this.natEstagioField;
            }
            set
            {
                this.natEstagioField = value;
            }
        }

        public sbyte nivEstagio
        {
            get
            {
                return this.nivEstagioField;
            }
            set
            {
                this.nivEstagioField = value;
            }
        }

        public string areaAtuacao
        {
            get
            {
                return this.areaAtuacaoField;
            }
            set
            {
                this.areaAtuacaoField = value;
            }
        }

        public string nrApol
        {
            get
            {
                return this.nrApolField;
            }
            set
            {
                this.nrApolField = value;
            }
        }

        public decimal vlrBolsa
        {
            get
            {
                return this.vlrBolsaField;
            }
            set
            {
                this.vlrBolsaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vlrBolsaSpecified
        {
            get
            {
                return this.vlrBolsaFieldSpecified;
            }
            set
            {
                this.vlrBolsaFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtPrevTerm
        {
            get
            {
                return this.dtPrevTermField;
            }
            set
            {
                this.dtPrevTermField = value;
            }
        }

        public eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioInstEnsino instEnsino
        {
            get
            {
                return this.instEnsinoField;
            }
            set
            {
                this.instEnsinoField = value;
            }
        }

        public eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioAgeIntegracao ageIntegracao
        {
            get
            {
                return this.ageIntegracaoField;
            }
            set
            {
                this.ageIntegracaoField = value;
            }
        }

        public eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioSupervisorEstagio supervisorEstagio
        {
            get
            {
                return this.supervisorEstagioField;
            }
            set
            {
                this.supervisorEstagioField = value;
            }
        }
    }
}
