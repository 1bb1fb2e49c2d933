namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRemun/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRemunIdeTrabalhador
    {

        private string cpfTrabField;

        private string nisTrabField;

        private eSocialEvtRemunIdeTrabalhadorInfoMV infoMVField;

        private eSocialEvtRemunIdeTrabalhadorInfoComplem infoComplemField;

        public string cpfTrab
        {
            get
            {
                return this.cpfTrabField;
            }
            set
            {
                this.cpfTrabField = value;
            }
        }

        public string nisTrab
        {
            get
            {
                return this.nisTrabField;
            }
            set
            {
                this.nisTrabField = value;
            }
        }

        public eSocialEvtRemunIdeTrabalhadorInfoMV infoMV
        {
            get
            {
                return this.infoMVField;
            }
            set
            {
                this.infoMVField = value;
            }
        }

        public eSocialEvtRemunIdeTrabalhadorInfoComplem infoComplem
        {
            get
            {
                return this.infoComplemField;
            }
            set
            {
                this.infoComplemField = value;
            }
        }
    }
}
