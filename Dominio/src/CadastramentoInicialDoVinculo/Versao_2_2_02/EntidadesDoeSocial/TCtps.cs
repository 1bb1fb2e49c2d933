namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TCtps
    {

        private string nrCtpsField;

        private string serieCtpsField;

        private TCtpsUfCtps ufCtpsField;

        public string nrCtps
        {
            get
            {
                return this.nrCtpsField;
            }
            set
            {
                this.nrCtpsField = value;
            }
        }

        public string serieCtps
        {
            get
            {
                return this.serieCtpsField;
            }
            set
            {
                this.serieCtpsField = value;
            }
        }

        public TCtpsUfCtps ufCtps
        {
            get
            {
                return this.ufCtpsField;
            }
            set
            {
                this.ufCtpsField = value;
            }
        }
    }
}
