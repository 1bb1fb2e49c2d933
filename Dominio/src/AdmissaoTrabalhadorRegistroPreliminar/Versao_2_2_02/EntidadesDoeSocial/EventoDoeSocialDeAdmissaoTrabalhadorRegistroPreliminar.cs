using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;
using System.Xml.Serialization;

namespace Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.EntidadesDoeSocial
{
    [System.Xml.Serialization.XmlRootAttribute(ElementName ="eSocial", Namespace="http://www.esocial.gov.br/schema/evt/evtAdmPrelim/v02_02_02", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [Dominio.Base.Atributos.ValidacaoXml(
        "Dominio.Versao_2_2_02.AdmissaoTrabalhadorRegistroPreliminar.Schemas.evtAdmPrelim.xsd"
    )]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtAdmPrelim/v02_02_02")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EventoDoeSocialDeAdmissaoTrabalhadorRegistroPreliminar : EventoDoeSocial
    {

        private eSocialEvtAdmPrelim evtAdmPrelimField;

        public EventoDoeSocialDeAdmissaoTrabalhadorRegistroPreliminar()
        {
            this.evtAdmPrelimField = new eSocialEvtAdmPrelim();
        }

        public eSocialEvtAdmPrelim evtAdmPrelim
        {
            get
            {
                return this.evtAdmPrelimField;
            }
            set
            {
                this.evtAdmPrelimField = value;
            }
        }
    }
}
