namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioSupervisorEstagio
    {

        private string cpfSupervisorField;

        private string nmSupervField;

        public string cpfSupervisor
        {
            get
            {
                return this.cpfSupervisorField;
            }
            set
            {
                this.cpfSupervisorField = value;
            }
        }

        public string nmSuperv
        {
            get
            {
                return this.nmSupervField;
            }
            set
            {
                this.nmSupervField = value;
            }
        }
    }
}
