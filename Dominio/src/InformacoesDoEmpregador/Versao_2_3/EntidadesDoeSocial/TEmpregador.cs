using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_3.EntidadesDoeSocial
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_03_00", IsNullable = true)]
	[XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_03_00")]
	[DesignerCategory("code")]
	public class TEmpregador
	{
		private sbyte tpInscField;
		private string nrInscField;

		public sbyte tpInsc
		{
			get { return this.tpInscField; }
			set { this.tpInscField = value; }
		}

		public string nrInsc
		{
			get { return this.nrInscField; }
			set { this.nrInscField = value; }
		}
	}
}
