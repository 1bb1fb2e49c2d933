using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_3.EntidadesDoeSocial
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_03_00")]
	[DesignerCategory("code")]
	public class TInfoEmpregadorContato
	{
		private string nmCttField;
		private string cpfCttField;
		private string foneFixoField;
		private string foneCelField;
		private string emailField;

		public string nmCtt
		{
			get { return this.nmCttField; }
			set { this.nmCttField = value; }
		}

		public string cpfCtt
		{
			get { return this.cpfCttField; }
			set { this.cpfCttField = value; }
		}

		public string foneFixo
		{
			get { return this.foneFixoField; }
			set { this.foneFixoField = value; }
		}

		public string foneCel
		{
			get { return this.foneCelField; }
			set { this.foneCelField = value; }
		}

		public string email
		{
			get { return this.emailField; }
			set { this.emailField = value; }
		}
	}
}
