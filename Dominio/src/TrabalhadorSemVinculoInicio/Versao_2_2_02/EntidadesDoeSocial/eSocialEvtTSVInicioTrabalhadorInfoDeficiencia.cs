namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVInicioTrabalhadorInfoDeficiencia
    {

        private string defFisicaField;

        private string defVisualField;

        private string defAuditivaField;

        private string defMentalField;

        private string defIntelectualField;

        private string reabReadapField;

        private string observacaoField;

        public string defFisica
        {
            get
            {
                return this.defFisicaField;
            }
            set
            {
                this.defFisicaField = value;
            }
        }

        public string defVisual
        {
            get
            {
                return this.defVisualField;
            }
            set
            {
                this.defVisualField = value;
            }
        }

        public string defAuditiva
        {
            get
            {
                return this.defAuditivaField;
            }
            set
            {
                this.defAuditivaField = value;
            }
        }

        public string defMental
        {
            get
            {
                return this.defMentalField;
            }
            set
            {
                this.defMentalField = value;
            }
        }

        public string defIntelectual
        {
            get
            {
                return this.defIntelectualField;
            }
            set
            {
                this.defIntelectualField = value;
            }
        }

        public string reabReadap
        {
            get
            {
                return this.reabReadapField;
            }
            set
            {
                this.reabReadapField = value;
            }
        }

        public string observacao
        {
            get
            {
                return this.observacaoField;
            }
            set
            {
                this.observacaoField = value;
            }
        }
    }
}
