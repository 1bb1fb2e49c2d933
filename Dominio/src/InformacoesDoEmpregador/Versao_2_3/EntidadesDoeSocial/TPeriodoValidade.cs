using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_3.EntidadesDoeSocial
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_03_00")]
	[DesignerCategory("code")]
	[XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_03_00", IsNullable = true)]
	public class TPeriodoValidade
	{
		private string iniValidField;
		private string fimValidField;

		public string iniValid
		{
			get { return this.iniValidField; }
			set { this.iniValidField = value; }
		}

		public string fimValid
		{
			get { return this.fimValidField; }
			set { this.fimValidField = value; }
		}
	}
}
