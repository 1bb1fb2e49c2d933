using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_3.EntidadesDoeSocial
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_03_00")]
	public class TInfoEmpregadorInfoComplementaresSituacaoPJ
	{
		private sbyte indSitPJField;

		public sbyte indSitPJ
		{
			get { return this.indSitPJField; }
			set { this.indSitPJField = value; }
		}
	}
}
