using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Horarios.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabHorTur/v02_04_01")]
    public class TDadosHorContratualHorarioIntervalo
    {
        private sbyte tpIntervField;
        private string durIntervField;
        private string iniIntervField;
        private string termIntervField;

        /// <remarks/>
        public sbyte tpInterv
        {
            get
            {
                return this.tpIntervField;
            }
            set
            {
                this.tpIntervField = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "integer")]
        public string durInterv
        {
            get
            {
                return this.durIntervField;
            }
            set
            {
                this.durIntervField = value;
            }
        }

        /// <remarks/>
        public string iniInterv
        {
            get
            {
                return this.iniIntervField;
            }
            set
            {
                this.iniIntervField = value;
            }
        }

        /// <remarks/>
        public string termInterv
        {
            get
            {
                return this.termIntervField;
            }
            set
            {
                this.termIntervField = value;
            }
        }
    }
}
