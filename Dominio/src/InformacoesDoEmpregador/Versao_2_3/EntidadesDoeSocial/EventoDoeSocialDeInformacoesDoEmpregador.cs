using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_3.EntidadesDoeSocial
{
	[Serializable]
	[XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_03_00", IsNullable = false)]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_03_00")]
	[ValidacaoXml(new string[] { "Dominio.InformacoesDoEmpregador.Versao_2_3.Schemas.evtInfoEmpregador.xsd" })]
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
