using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.Horarios.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabHorTur/v02_02_02"), XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtTabHorTur/v02_02_02", IsNullable = false), ValidacaoXml("Dominio.Horarios.Versao_2_2_02.Schemas.evtTabHorTur.xsd")]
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
