using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4_01.EntidadesDoeSocial
{
	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_01")]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[DesignerCategory("code")]
	public class eSocialEvtInfoEmpregador
	{
		private TIdeCadastro ideEventoField;
		private TEmpregador ideEmpregadorField;
		private eSocialEvtInfoEmpregadorInfoEmpregador infoEmpregadorField;
		private string idField;

		public eSocialEvtInfoEmpregador()
		{
			this.infoEmpregadorField = new eSocialEvtInfoEmpregadorInfoEmpregador();
			this.ideEmpregadorField = new TEmpregador();
			this.ideEventoField = new TIdeCadastro();
		}

		public TIdeCadastro ideEvento
		{
			get { return this.ideEventoField; }
			set { this.ideEventoField = value; }
		}

		public TEmpregador ideEmpregador
		{
			get { return this.ideEmpregadorField; }
			set { this.ideEmpregadorField = value; }
		}

		public eSocialEvtInfoEmpregadorInfoEmpregador infoEmpregador
		{
			get { return this.infoEmpregadorField; }
			set { this.infoEmpregadorField = value; }
		}

		[XmlAttribute(DataType = "ID")]
		public string Id
		{
			get { return this.idField; }
			set { this.idField = value; }
		}
	}
}
