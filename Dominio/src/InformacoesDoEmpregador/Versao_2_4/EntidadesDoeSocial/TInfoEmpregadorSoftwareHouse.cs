using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4.EntidadesDoeSocial
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_00")]
	[DesignerCategory("code")]
	public class TInfoEmpregadorSoftwareHouse
	{
		private string cnpjSoftHouseField;
		private string nmRazaoField;
		private string nmContField;
		private string telefoneField;
		private string emailField;

		public string cnpjSoftHouse
		{
			get { return this.cnpjSoftHouseField; }
			set { this.cnpjSoftHouseField = value; }
		}

		public string nmRazao
		{
			get { return this.nmRazaoField; }
			set { this.nmRazaoField = value; }
		}

		public string nmCont
		{
			get { return this.nmContField; }
			set { this.nmContField = value; }
		}

		public string telefone
		{
			get { return this.telefoneField; }
			set { this.telefoneField = value; }
		}

		public string email
		{
			get { return this.emailField; }
			set { this.emailField = value; }
		}
	}
}
