using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.LotacoesTributarias.Versao_2_4_01.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_01"), XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_01", IsNullable = false), ValidacaoXml("Dominio.LotacoesTributarias.Versao_2_4_01.Schemas.evtTabLotacao.xsd")]
    public class EventoDoeSocialDeLotacaoTributaria : EventoDoeSocial
    {

        private eSocialEvtTabLotacao evtTabLotacaoField;

        /// <remarks/>
        public eSocialEvtTabLotacao evtTabLotacao
        {
            get
            {
                return this.evtTabLotacaoField;
            }
            set
            {
                this.evtTabLotacaoField = value;
            }
        }
    }
}
