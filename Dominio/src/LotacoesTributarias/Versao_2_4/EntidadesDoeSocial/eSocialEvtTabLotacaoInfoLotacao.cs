using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.LotacoesTributarias.Versao_2_4.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00")]
    public class eSocialEvtTabLotacaoInfoLotacao
    {
        private object itemField;

        /// <remarks/>
        [XmlElement("alteracao", typeof(eSocialEvtTabLotacaoInfoLotacaoAlteracao))]
        [XmlElement("exclusao", typeof(eSocialEvtTabLotacaoInfoLotacaoExclusao))]
        [XmlElement("inclusao", typeof(eSocialEvtTabLotacaoInfoLotacaoInclusao))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
}
