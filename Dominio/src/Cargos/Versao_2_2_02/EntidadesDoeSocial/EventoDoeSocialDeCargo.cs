using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.Cargos.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_02_02"), XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_02_02", IsNullable = false), ValidacaoXml("Dominio.Cargos.Versao_2_2_02.Schemas.evtTabCargo.xsd")]
    public class EventoDoeSocialDeCargo : EventoDoeSocial
    {
        private eSocialEvtTabCargo evtTabCargoField;

        /// <remarks/>
        public eSocialEvtTabCargo evtTabCargo
        {
            get
            {
                return this.evtTabCargoField;
            }
            set
            {
                this.evtTabCargoField = value;
            }
        }
    }
}
