using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Funcoes.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabFuncao/v02_02_02")]
    public class eSocialEvtTabFuncaoInfoFuncao
    {
        private object itemField;

        /// <remarks/>
        [XmlElement("alteracao", typeof(eSocialEvtTabFuncaoInfoFuncaoAlteracao))]
        [XmlElement("exclusao", typeof(eSocialEvtTabFuncaoInfoFuncaoExclusao))]
        [XmlElement("inclusao", typeof(eSocialEvtTabFuncaoInfoFuncaoInclusao))]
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
