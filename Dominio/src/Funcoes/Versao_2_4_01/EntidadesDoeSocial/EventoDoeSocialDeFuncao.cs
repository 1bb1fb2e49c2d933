namespace Dominio.Funcoes.Versao_2_4_01.EntidadesDoeSocial
{
    using Dominio.Base.Atributos;
    using Dominio.Base.Eventos.Entidades;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabFuncao/v02_04_01")]
    [ValidacaoXml("Dominio.Funcoes.Versao_2_4_01.Schemas.evtTabFuncao.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("eSocial", Namespace="http://www.esocial.gov.br/schema/evt/evtTabFuncao/v02_04_01", IsNullable=false)]
    public class EventoDoeSocialDeFuncao : EventoDoeSocial {

        private eSocialEvtTabFuncao evtTabFuncaoField;

        /// <remarks/>
        public eSocialEvtTabFuncao evtTabFuncao {
            get {
                return this.evtTabFuncaoField;
            }
            set {
                this.evtTabFuncaoField = value;
            }
        }
    }
}
