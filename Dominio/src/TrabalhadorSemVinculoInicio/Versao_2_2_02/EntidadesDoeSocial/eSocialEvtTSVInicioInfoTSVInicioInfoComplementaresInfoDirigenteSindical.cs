namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoDirigenteSindical
    {

        private string categOrigField;

        private string cnpjOrigemField;

        private System.DateTime dtAdmOrigField;

        private bool dtAdmOrigFieldSpecified;

        private string matricOrigField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string categOrig
        {
            get
            {
                return this.categOrigField;
            }
            set
            {
                this.categOrigField = value;
            }
        }

        public string cnpjOrigem
        {
            get
            {
                return this.cnpjOrigemField;
            }
            set
            {
                this.cnpjOrigemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtAdmOrig
        {
            get
            {
                return this.dtAdmOrigField;
            }
            set
            {
                this.dtAdmOrigField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dtAdmOrigSpecified
        {
            get
            {
                return this.dtAdmOrigFieldSpecified;
            }
            set
            {
                this.dtAdmOrigFieldSpecified = value;
            }
        }

        public string matricOrig
        {
            get
            {
                return this.matricOrigField;
            }
            set
            {
                this.matricOrigField = value;
            }
        }
    }
}
