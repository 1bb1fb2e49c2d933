namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVInicioTrabalhadorDocumentos
    {

        private TCtps CTPSField;

        private TRic RICField;

        private TRg RGField;

        private TRne RNEField;

        private TOc OCField;

        private TCnh CNHField;

        public TCtps CTPS
        {
            get
            {
                return this.CTPSField;
            }
            set
            {
                this.CTPSField = value;
            }
        }

        public TRic RIC
        {
            get
            {
                return this.RICField;
            }
            set
            {
                this.RICField = value;
            }
        }

        public TRg RG
        {
            get
            {
                return this.RGField;
            }
            set
            {
                this.RGField = value;
            }
        }

        public TRne RNE
        {
            get
            {
                return this.RNEField;
            }
            set
            {
                this.RNEField = value;
            }
        }

        public TOc OC
        {
            get
            {
                return this.OCField;
            }
            set
            {
                this.OCField = value;
            }
        }

        public TCnh CNH
        {
            get
            {
                return this.CNHField;
            }
            set
            {
                this.CNHField = value;
            }
        }
    }
}
