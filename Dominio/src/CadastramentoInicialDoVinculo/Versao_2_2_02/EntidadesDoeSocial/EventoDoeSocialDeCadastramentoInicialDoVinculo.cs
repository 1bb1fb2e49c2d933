using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [ValidacaoXml(
        "Dominio.Versao_2_2_02.CadastramentoInicialDoVinculo.Schemas.evtCadInicial.xsd"
    )]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EventoDoeSocialDeCadastramentoInicialDoVinculo : EventoDoeSocial
    {

        private eSocialEvtCadInicial evtCadInicialField;

        public eSocialEvtCadInicial evtCadInicial
        {
            get
            {
                return this.evtCadInicialField;
            }
            set
            {
                this.evtCadInicialField = value;
            }
        }
    }
}
