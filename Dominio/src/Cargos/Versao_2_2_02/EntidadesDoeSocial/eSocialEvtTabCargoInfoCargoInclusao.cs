using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Cargos.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_02_02")]
    public class eSocialEvtTabCargoInfoCargoInclusao
    {
        private TideCargo ideCargoField;
        private TDadosCargo dadosCargoField;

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

        /// <remarks/>
        public TDadosCargo dadosCargo
        {
            get
            {
                return this.dadosCargoField;
            }
            set
            {
                this.dadosCargoField = value;
            }
        }
    }
}
