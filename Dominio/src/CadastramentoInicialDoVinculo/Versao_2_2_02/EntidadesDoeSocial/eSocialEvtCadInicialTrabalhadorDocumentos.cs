namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtCadInicialTrabalhadorDocumentos
    {

        private TCtps cTPSField;

        private TRic rICField;

        private TRg rGField;

        private TRne rNEField;

        private TOc oCField;

        private TCnh cNHField;

        public TCtps CTPS
        {
            get
            {
                return this.cTPSField;
            }
            set
            {
                this.cTPSField = value;
            }
        }

        public TRic RIC
        {
            get
            {
                return this.rICField;
            }
            set
            {
                this.rICField = value;
            }
        }

        public TRg RG
        {
            get
            {
                return this.rGField;
            }
            set
            {
                this.rGField = value;
            }
        }

        public TRne RNE
        {
            get
            {
                return this.rNEField;
            }
            set
            {
                this.rNEField = value;
            }
        }

        public TOc OC
        {
            get
            {
                return this.oCField;
            }
            set
            {
                this.oCField = value;
            }
        }

        public TCnh CNH
        {
            get
            {
                return this.cNHField;
            }
            set
            {
                this.cNHField = value;
            }
        }
    }
}
