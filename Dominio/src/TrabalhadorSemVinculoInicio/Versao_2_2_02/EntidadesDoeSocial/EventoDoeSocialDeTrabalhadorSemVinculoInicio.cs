using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [ValidacaoXml("Dominio.Versao_2_2_02.TrabalhadorSemVinculoInicio.Schemas.evtTSVInicio.xsd")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02", IsNullable = false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EventoDoeSocialDeTrabalhadorSemVinculoInicio : EventoDoeSocial
    {

        private eSocialEvtTSVInicio evtTSVInicioField;

        public eSocialEvtTSVInicio evtTSVInicio
        {
            get
            {
                return this.evtTSVInicioField;
            }
            set
            {
                this.evtTSVInicioField = value;
            }
        }
    }
}
