using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Cargos.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_02_02")]
    public class TDadosCargoCargoPublico
    {
        private sbyte acumCargoField;
        private sbyte contagemEspField;
        private string dedicExclField;
        private TDadosCargoCargoPublicoLeiCargo leiCargoField;

        /// <remarks/>
        public sbyte acumCargo
        {
            get
            {
                return this.acumCargoField;
            }
            set
            {
                this.acumCargoField = value;
            }
        }

        /// <remarks/>
        public sbyte contagemEsp
        {
            get
            {
                return this.contagemEspField;
            }
            set
            {
                this.contagemEspField = value;
            }
        }

        /// <remarks/>
        public string dedicExcl
        {
            get
            {
                return this.dedicExclField;
            }
            set
            {
                this.dedicExclField = value;
            }
        }

        /// <remarks/>
        public TDadosCargoCargoPublicoLeiCargo leiCargo
        {
            get
            {
                return this.leiCargoField;
            }
            set
            {
                this.leiCargoField = value;
            }
        }
    }
}
