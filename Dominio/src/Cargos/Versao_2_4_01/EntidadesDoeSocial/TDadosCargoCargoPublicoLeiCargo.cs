using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Cargos.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_04_01")]
    public class TDadosCargoCargoPublicoLeiCargo
    {
        private string nrLeiField;
        private DateTime dtLeiField;
        private sbyte sitCargoField;

        /// <remarks/>
        public string nrLei
        {
            get
            {
                return this.nrLeiField;
            }
            set
            {
                this.nrLeiField = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "date")]
        public DateTime dtLei
        {
            get
            {
                return this.dtLeiField;
            }
            set
            {
                this.dtLeiField = value;
            }
        }

        /// <remarks/>
        public sbyte sitCargo
        {
            get
            {
                return this.sitCargoField;
            }
            set
            {
                this.sitCargoField = value;
            }
        }
    }
}
