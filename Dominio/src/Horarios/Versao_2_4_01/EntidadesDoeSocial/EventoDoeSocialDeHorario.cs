using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.Horarios.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabHorTur/v02_04_01"), XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtTabHorTur/v02_04_01", IsNullable = false), ValidacaoXml("Dominio.Horarios.Versao_2_4_01.Schemas.evtTabHorTur.xsd")]
    public class EventoDoeSocialDeHorario : EventoDoeSocial
    {
        private eSocialEvtTabHorTur evtTabHorTurField;

        /// <remarks/>
        public eSocialEvtTabHorTur evtTabHorTur
        {
            get
            {
                return this.evtTabHorTurField;
            }
            set
            {
                this.evtTabHorTurField = value;
            }
        }
    }
}
