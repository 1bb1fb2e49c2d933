namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVInicioInfoTSVInicioInfoComplementares
    {

        private eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresCargoFuncao cargoFuncaoField;

        private TRemun remuneracaoField;

        private TFgts fgtsField;

        private eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoDirigenteSindical infoDirigenteSindicalField;

        private TCessaoTrab infoTrabCedidoField;

        private eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiario infoEstagiarioField;

        public eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresCargoFuncao cargoFuncao
        {
            get
            {
                return this.cargoFuncaoField;
            }
            set
            {
                this.cargoFuncaoField = value;
            }
        }

        public TRemun remuneracao
        {
            get
            {
                return this.remuneracaoField;
            }
            set
            {
                this.remuneracaoField = value;
            }
        }

        public TFgts fgts
        {
            get
            {
                return this.fgtsField;
            }
            set
            {
                this.fgtsField = value;
            }
        }

        public eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoDirigenteSindical infoDirigenteSindical
        {
            get
            {
                return this.infoDirigenteSindicalField;
            }
            set
            {
                this.infoDirigenteSindicalField = value;
            }
        }

        public TCessaoTrab infoTrabCedido
        {
            get
            {
                return this.infoTrabCedidoField;
            }
            set
            {
                this.infoTrabCedidoField = value;
            }
        }

        public eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiario infoEstagiario
        {
            get
            {
                return this.infoEstagiarioField;
            }
            set
            {
                this.infoEstagiarioField = value;
            }
        }
    }
}
