using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.ProcessosAdministrativos.Versao_2_4_01.EntidadesDoeSocial
{

    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_04_01"), XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_04_01", IsNullable = false), ValidacaoXml("Dominio.ProcessosAdministrativos.Versao_2_4_01.Schemas.evtTabProcesso.xsd")]
    public class EventoDoeSocialDeProcessoAdministrativo : EventoDoeSocial
    {
        private eSocialEvtTabProcesso evtTabProcessoField;

        public EventoDoeSocialDeProcessoAdministrativo()
        {
            evtTabProcessoField = new eSocialEvtTabProcesso();
        }
        /// <remarks/>
        public eSocialEvtTabProcesso evtTabProcesso
        {
            get
            {
                return this.evtTabProcessoField;
            }
            set
            {
                this.evtTabProcessoField = value;
            }
        }
    }
}
