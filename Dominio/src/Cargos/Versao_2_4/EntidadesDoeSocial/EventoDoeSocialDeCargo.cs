using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.Cargos.Versao_2_4.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_04_00"), XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_04_00", IsNullable = false), ValidacaoXml("Dominio.Cargos.Versao_2_4.Schemas.evtTabCargo.xsd")]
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
