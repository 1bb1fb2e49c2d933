using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4_01.EntidadesDoeSocial
{
	[Serializable]
	[XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_01", IsNullable = false)]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_01")]
	[ValidacaoXml(new string[] { "Dominio.InformacoesDoEmpregador.Versao_2_4_01.Schemas.evtInfoEmpregador.xsd" })]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	public class EventoDoeSocialDeInformacoesDoEmpregador : EventoDoeSocial
	{
		private eSocialEvtInfoEmpregador evtInfoEmpregadorField;

		public EventoDoeSocialDeInformacoesDoEmpregador()
		{
			this.evtInfoEmpregadorField = new eSocialEvtInfoEmpregador();
		}

		public eSocialEvtInfoEmpregador evtInfoEmpregador
		{
			get { return this.evtInfoEmpregadorField; }
			set { this.evtInfoEmpregadorField = value; }
		}
	}
}
