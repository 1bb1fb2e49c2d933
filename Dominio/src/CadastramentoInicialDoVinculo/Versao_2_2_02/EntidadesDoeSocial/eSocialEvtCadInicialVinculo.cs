namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtCadInicialVinculo
    {

        private string matriculaField;

        private sbyte tpRegTrabField;

        private sbyte tpRegPrevField;

        private eSocialEvtCadInicialVinculoInfoRegimeTrab infoRegimeTrabField;

        private TDadosContrato infoContratoField;

        private eSocialEvtCadInicialVinculoSucessaoVinc sucessaoVincField;

        private eSocialEvtCadInicialVinculoAfastamento afastamentoField;

        private eSocialEvtCadInicialVinculoDesligamento desligamentoField;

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

        public eSocialEvtCadInicialVinculoInfoRegimeTrab infoRegimeTrab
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

        public eSocialEvtCadInicialVinculoSucessaoVinc sucessaoVinc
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

        public eSocialEvtCadInicialVinculoAfastamento afastamento
        {
            get
            {
                return this.afastamentoField;
            }
            set
            {
                this.afastamentoField = value;
            }
        }

        public eSocialEvtCadInicialVinculoDesligamento desligamento
        {
            get
            {
                return this.desligamentoField;
            }
            set
            {
                this.desligamentoField = value;
            }
        }
    }
}
