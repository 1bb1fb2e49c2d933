using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4_01.EntidadesDoeSocial
{
	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_01")]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	public class eSocialEvtInfoEmpregadorInfoEmpregador
	{
		private object itemField;

		[XmlElement("inclusao", typeof(eSocialEvtInfoEmpregadorInfoEmpregadorInclusao))]
		[XmlElement("exclusao", typeof(eSocialEvtInfoEmpregadorInfoEmpregadorExclusao))]
		[XmlElement("alteracao", typeof(eSocialEvtInfoEmpregadorInfoEmpregadorAlteracao))]
		public object Item
		{
			get { return this.itemField; }
			set { this.itemField = value; }
		}
	}
}
