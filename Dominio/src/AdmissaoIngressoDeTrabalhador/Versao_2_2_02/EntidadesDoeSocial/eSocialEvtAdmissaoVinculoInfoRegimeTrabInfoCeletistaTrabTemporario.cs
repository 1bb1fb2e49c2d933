namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoCeletistaTrabTemporario
    {

        private sbyte hipLegField;

        private string justContrField;

        private sbyte tpInclContrField;

        private eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTomadorServ ideTomadorServField;

        private System.Collections.Generic.List<eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTrabSubstituido> ideTrabSubstituidoField;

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

        public eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTomadorServ ideTomadorServ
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
        public System.Collections.Generic.List<eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTrabSubstituido> ideTrabSubstituido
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
