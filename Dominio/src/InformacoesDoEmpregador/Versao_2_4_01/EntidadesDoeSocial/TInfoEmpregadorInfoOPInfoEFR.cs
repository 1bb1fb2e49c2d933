using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4_01.EntidadesDoeSocial
{
	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_01")]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	public class TInfoEmpregadorInfoOPInfoEFR
	{
		private string ideEFRField;
		private string cnpjEFRField;

		public string ideEFR
		{
			get { return this.ideEFRField; }
			set { this.ideEFRField = value; }
		}

		public string cnpjEFR
		{
			get { return this.cnpjEFRField; }
			set { this.cnpjEFRField = value; }
		}
	}
}
