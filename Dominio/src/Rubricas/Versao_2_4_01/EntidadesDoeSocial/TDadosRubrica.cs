using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Rubricas.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_01")]
    [XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_01", IsNullable = true)]
    public class TDadosRubrica
    {

        private string dscRubrField;

        private string natRubrField;

        private sbyte tpRubrField;

        private string codIncCPField;

        private string codIncIRRFField;

        private string codIncFGTSField;

        private string codIncSINDField;

        private System.Collections.Generic.List<TDadosRubricaIdeProcessoCP> ideProcessoCPField;

        private System.Collections.Generic.List<TDadosRubricaIdeProcessoIRRF> ideProcessoIRRFField;

        private System.Collections.Generic.List<TDadosRubricaIdeProcessoFGTS> ideProcessoFGTSField;

        private System.Collections.Generic.List<TDadosRubricaIdeProcessoSIND> ideProcessoSINDField;

        /// <remarks/>
        public string dscRubr
        {
            get
            {
                return this.dscRubrField;
            }
            set
            {
                this.dscRubrField = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "integer")]
        public string natRubr
        {
            get
            {
                return this.natRubrField;
            }
            set
            {
                this.natRubrField = value;
            }
        }

        /// <remarks/>
        public sbyte tpRubr
        {
            get
            {
                return this.tpRubrField;
            }
            set
            {
                this.tpRubrField = value;
            }
        }

        /// <remarks/>
        public string codIncCP
        {
            get
            {
                return this.codIncCPField;
            }
            set
            {
                this.codIncCPField = value;
            }
        }

        /// <remarks/>
        public string codIncIRRF
        {
            get
            {
                return this.codIncIRRFField;
            }
            set
            {
                this.codIncIRRFField = value;
            }
        }

        /// <remarks/>
        public string codIncFGTS
        {
            get
            {
                return this.codIncFGTSField;
            }
            set
            {
                this.codIncFGTSField = value;
            }
        }

        /// <remarks/>
        public string codIncSIND
        {
            get
            {
                return this.codIncSINDField;
            }
            set
            {
                this.codIncSINDField = value;
            }
        }

        /// <remarks/>
        [XmlElement("ideProcessoCP")]
        public System.Collections.Generic.List<TDadosRubricaIdeProcessoCP> ideProcessoCP
        {
            get
            {
                return this.ideProcessoCPField;
            }
            set
            {
                this.ideProcessoCPField = value;
            }
        }

        /// <remarks/>
        [XmlElement("ideProcessoIRRF")]
        public System.Collections.Generic.List<TDadosRubricaIdeProcessoIRRF> ideProcessoIRRF
        {
            get
            {
                return this.ideProcessoIRRFField;
            }
            set
            {
                this.ideProcessoIRRFField = value;
            }
        }

        /// <remarks/>
        [XmlElement("ideProcessoFGTS")]
        public System.Collections.Generic.List<TDadosRubricaIdeProcessoFGTS> ideProcessoFGTS
        {
            get
            {
                return this.ideProcessoFGTSField;
            }
            set
            {
                this.ideProcessoFGTSField = value;
            }
        }

        /// <remarks/>
        [XmlElement("ideProcessoSIND")]
        public System.Collections.Generic.List<TDadosRubricaIdeProcessoSIND> ideProcessoSIND
        {
            get
            {
                return this.ideProcessoSINDField;
            }
            set
            {
                this.ideProcessoSINDField = value;
            }
        }
    }
}
