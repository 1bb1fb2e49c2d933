using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Cargos.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_04_01"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_04_01", IsNullable = true)]
    public class TDadosCargo
    {
        private string nmCargoField;
        private string codCBOField;
        private TDadosCargoCargoPublico cargoPublicoField;

        /// <remarks/>
        public string nmCargo
        {
            get
            {
                return this.nmCargoField;
            }
            set
            {
                this.nmCargoField = value;
            }
        }

        /// <remarks/>
        public string codCBO
        {
            get
            {
                return this.codCBOField;
            }
            set
            {
                this.codCBOField = value;
            }
        }

        /// <remarks/>
        public TDadosCargoCargoPublico cargoPublico
        {
            get
            {
                return this.cargoPublicoField;
            }
            set
            {
                this.cargoPublicoField = value;
            }
        }
    }
}
