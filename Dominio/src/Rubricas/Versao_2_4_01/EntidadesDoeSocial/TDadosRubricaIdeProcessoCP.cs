using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Rubricas.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_01")]
    public class TDadosRubricaIdeProcessoCP
    {

        private sbyte tpProcField;

        private string nrProcField;

        private sbyte extDecisaoField;

        private string codSuspField;

        /// <remarks/>
        public sbyte tpProc
        {
            get
            {
                return this.tpProcField;
            }
            set
            {
                this.tpProcField = value;
            }
        }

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
        public sbyte extDecisao
        {
            get
            {
                return this.extDecisaoField;
            }
            set
            {
                this.extDecisaoField = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "integer")]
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
