using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.Estabelecimentos.Versao_2_4_01.EntidadesDoeSocial
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_01")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_01", IsNullable = false, ElementName = "eSocial")]
    [System.SerializableAttribute()]
    [ValidacaoXml(new string[] { "Dominio.Estabelecimentos.Versao_2_4_01.Schemas.evtTabEstab.xsd" })]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EventoDoeSocialDeEstabelecimento : EventoDoeSocial
    {
        public EventoDoeSocialDeEstabelecimento()
        {
            this.evtTabEstabField = new eSocialEvtTabEstab();
        }

        private eSocialEvtTabEstab evtTabEstabField;

        public eSocialEvtTabEstab evtTabEstab
        {
            get
            {
                return this.evtTabEstabField;
            }
            set
            {
                this.evtTabEstabField = value;
            }
        }
    }
}
