namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtAdmissaoVinculo
    {

        private string matriculaField;

        private sbyte tpRegTrabField;

        private sbyte tpRegPrevField;

        private string nrRecInfPrelimField;

        private eSocialEvtAdmissaoVinculoInfoRegimeTrab infoRegimeTrabField;

        private TDadosContrato infoContratoField;

        private eSocialEvtAdmissaoVinculoSucessaoVinc sucessaoVincField;

        public string matricula
        {
            get
            {
                return this.matriculaField;
            }
            set
            {
                this.matriculaField = value;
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

        public string nrRecInfPrelim
        {
            get
            {
                return this.nrRecInfPrelimField;
            }
            set
            {
                this.nrRecInfPrelimField = value;
            }
        }

        public eSocialEvtAdmissaoVinculoInfoRegimeTrab infoRegimeTrab
        {
            get
            {
                return this.infoRegimeTrabField;
            }
            set
            {
                this.infoRegimeTrabField = value;
            }
        }

        public TDadosContrato infoContrato
        {
            get
            {
                return this.infoContratoField;
            }
            set
            {
                this.infoContratoField = value;
            }
        }

        public eSocialEvtAdmissaoVinculoSucessaoVinc sucessaoVinc
        {
            get
            {
                return this.sucessaoVincField;
            }
            set
            {
                this.sucessaoVincField = value;
            }
        }
    }
}
