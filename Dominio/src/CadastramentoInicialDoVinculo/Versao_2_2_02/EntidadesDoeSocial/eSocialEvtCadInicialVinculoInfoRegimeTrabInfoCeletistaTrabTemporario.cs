namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaTrabTemporario
    {

        private sbyte hipLegField;

        private string justContrField;

        private sbyte tpInclContrField;

        private eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTomadorServ ideTomadorServField;

        private System.Collections.Generic.List<eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTrabSubstituido> ideTrabSubstituidoField;

        public sbyte hipLeg
        {
            get
            {
                return this.hipLegField;
            }
            set
            {
                this.hipLegField = value;
            }
        }

        public string justContr
        {
            get
            {
                return this.justContrField;
            }
            set
            {
                this.justContrField = value;
            }
        }

        public sbyte tpInclContr
        {
            get
            {
                return this.tpInclContrField;
            }
            set
            {
                this.tpInclContrField = value;
            }
        }

        public eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTomadorServ ideTomadorServ
        {
            get
            {
                return this.ideTomadorServField;
            }
            set
            {
                this.ideTomadorServField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ideTrabSubstituido")]
        public System.Collections.Generic.List<eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTrabSubstituido> ideTrabSubstituido
        {
            get
            {
                return this.ideTrabSubstituidoField;
            }
            set
            {
                this.ideTrabSubstituidoField = value;
            }
        }
    }
}
