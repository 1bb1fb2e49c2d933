using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Horarios.Versao_2_4.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabHorTur/v02_04_00"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabHorTur/v02_04_00", IsNullable = true)]
    public class TIdeCadastro
    {
        private sbyte tpAmbField;
        private sbyte procEmiField;
        private string verProcField;

        /// <remarks/>
        public sbyte tpAmb
        {
            get
            {
                return this.tpAmbField;
            }
            set
            {
                this.tpAmbField = value;
            }
        }

        /// <remarks/>
        public sbyte procEmi
        {
            get
            {
                return this.procEmiField;
            }
            set
            {
                this.procEmiField = value;
            }
        }

        /// <remarks/>
        public string verProc
        {
            get
            {
                return this.verProcField;
            }
            set
            {
                this.verProcField = value;
            }
        }
    }
}
