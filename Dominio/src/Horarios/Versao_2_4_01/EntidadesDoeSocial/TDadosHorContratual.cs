using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Horarios.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabHorTur/v02_04_01"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabHorTur/v02_04_01", IsNullable = true)]
    public class TDadosHorContratual
    {
        private string hrEntrField;
        private string hrSaidaField;
        private string durJornadaField;
        private string perHorFlexivelField;
        private List<TDadosHorContratualHorarioIntervalo> horarioIntervaloField;

        /// <remarks/>
        public string hrEntr
        {
            get
            {
                return this.hrEntrField;
            }
            set
            {
                this.hrEntrField = value;
            }
        }

        /// <remarks/>
        public string hrSaida
        {
            get
            {
                return this.hrSaidaField;
            }
            set
            {
                this.hrSaidaField = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "integer")]
        public string durJornada
        {
            get
            {
                return this.durJornadaField;
            }
            set
            {
                this.durJornadaField = value;
            }
        }

        /// <remarks/>
        public string perHorFlexivel
        {
            get
            {
                return this.perHorFlexivelField;
            }
            set
            {
                this.perHorFlexivelField = value;
            }
        }

        /// <remarks/>
        [XmlElement("horarioIntervalo")]
        public List<TDadosHorContratualHorarioIntervalo> horarioIntervalo
        {
            get
            {
                return this.horarioIntervaloField;
            }
            set
            {
                this.horarioIntervaloField = value;
            }
        }
    }
}
