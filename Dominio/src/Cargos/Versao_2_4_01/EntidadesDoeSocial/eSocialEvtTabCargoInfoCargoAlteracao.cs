using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Cargos.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_04_01")]
    public class eSocialEvtTabCargoInfoCargoAlteracao
    {
        private TideCargo ideCargoField;
        private TDadosCargo dadosCargoField;
        private TPeriodoValidade novaValidadeField;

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

        /// <remarks/>
        public TPeriodoValidade novaValidade
        {
            get
            {
                return this.novaValidadeField;
            }
            set
            {
                this.novaValidadeField = value;
            }
        }
    }
}
