namespace Dominio.Rubricas.Versao_2_4.EntidadesDoeSocial
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_00")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TDadosRubricaIdeProcessoSIND
    {

        private string nrProcField;

        private string codSuspField;

        /// <remarks/>
        public string nrProc
        {
            get
            {
                return this.nrProcField;
            }
            set
            {
                this.nrProcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string codSusp
        {
            get
            {
                return this.codSuspField;
            }
            set
            {
                this.codSuspField = value;
            }
        }
    }
}
