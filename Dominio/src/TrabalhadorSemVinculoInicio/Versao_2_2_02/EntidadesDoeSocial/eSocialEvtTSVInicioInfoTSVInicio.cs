namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVInicioInfoTSVInicio
    {

        private string codCategField;

        private System.DateTime dtInicioField;

        private sbyte natAtividadeField;

        private bool natAtividadeFieldSpecified;

        private eSocialEvtTSVInicioInfoTSVInicioInfoComplementares infoComplementaresField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string codCateg
        {
            get
            {
                return this.codCategField;
            }
            set
            {
                this.codCategField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtInicio
        {
            get
            {
                return this.dtInicioField;
            }
            set
            {
                this.dtInicioField = value;
            }
        }

        public sbyte natAtividade
        {
            get
            {
                return this.natAtividadeField;
            }
            set
            {
                this.natAtividadeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool natAtividadeSpecified
        {
            get
            {
                return this.natAtividadeFieldSpecified;
            }
            set
            {
                this.natAtividadeFieldSpecified = value;
            }
        }

        public eSocialEvtTSVInicioInfoTSVInicioInfoComplementares infoComplementares
        {
            get
            {
                return this.infoComplementaresField;
            }
            set
            {
                this.infoComplementaresField = value;
            }
        }
    }
}
