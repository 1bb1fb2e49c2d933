using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Rubricas.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [ValidacaoXml(new string[] { "Dominio.Versao_2_2_02.Rubricas.Schemas.evtTabRubrica.xsd" })]
    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    [XmlRootAttribute(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02", IsNullable = false)]
    public class EventoDoeSocialDeRubrica : EventoDoeSocial
    {
        /// <remarks/>
        public eSocialEvtTabRubrica evtTabRubrica { get; set; }
        
    }
}
