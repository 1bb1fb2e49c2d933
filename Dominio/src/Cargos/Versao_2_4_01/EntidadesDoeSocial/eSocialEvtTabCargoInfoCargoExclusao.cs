using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Cargos.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_04_01")]
    public class eSocialEvtTabCargoInfoCargoExclusao
    {
        private TideCargo ideCargoField;

        /// <remarks/>
        public TideCargo ideCargo
        {
            get
            {
                return this.ideCargoField;
            }
            set
            {
                this.ideCargoField = value;
            }
        }
    }
}
