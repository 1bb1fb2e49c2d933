using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Cargos.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_04_01"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_04_01", IsNullable = true)]
    public class TPeriodoValidade
    {
        private string iniValidField;
        private string fimValidField;

        /// <remarks/>
        public string iniValid
        {
            get
            {
                return this.iniValidField;
            }
            set
            {
                this.iniValidField = value;
            }
        }

        /// <remarks/>
        public string fimValid
        {
            get
            {
                return this.fimValidField;
            }
            set
            {
                this.fimValidField = value;
            }
        }
    }
}
