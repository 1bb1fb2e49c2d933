using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.ProcessosAdministrativos.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_02_02")]
    public class eSocialEvtTabProcessoInfoProcesso
    {
        private object itemField;

        /// <remarks/>
        [XmlElement("alteracao", typeof(eSocialEvtTabProcessoInfoProcessoAlteracao))]
        [XmlElement("exclusao", typeof(eSocialEvtTabProcessoInfoProcessoExclusao))]
        [XmlElement("inclusao", typeof(eSocialEvtTabProcessoInfoProcessoInclusao))]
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
