using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Estabelecimentos.Versao_2_4.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_00")]
    public class eSocialEvtTabEstabInfoEstab
    {
        private object itemField;

        [XmlElement("inclusao", typeof(eSocialEvtTabEstabInfoEstabInclusao))]
        [XmlElement("alteracao", typeof(eSocialEvtTabEstabInfoEstabAlteracao))]
        [XmlElement("exclusao", typeof(eSocialEvtTabEstabInfoEstabExclusao))]
        public object Item
        {
            get { return this.itemField; }
            set { this.itemField = value; }
        }
    }
}
