using System.ComponentModel;
using System.Xml.Serialization;
using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [ValidacaoXml(new[] { "Dominio.Versao_2_2_02.TrabalhadorSemVinculoTermino.Schemas.evtTSVTermino.xsd" })]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVTermino/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVTermino/v02_02_02", IsNullable = false)]
    public class EventoDoeSocialDeTrabalhadorSemVinculoTermino : EventoDoeSocial
    {
        private eSocialEvtTSVTermino evtTSVTerminoField;

        public EventoDoeSocialDeTrabalhadorSemVinculoTermino()
        {
        }

        public eSocialEvtTSVTermino evtTSVTermino
        {
            get
            {
                return this.evtTSVTerminoField;
            }
            set
            {
                this.evtTSVTerminoField = value;
            }
        }
    }
}
