using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4.EntidadesDoeSocial
{
	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_00")]
	public class TInfoEmpregadorInfoComplementaresSituacaoPF
	{
		private sbyte indSitPFField;

		public sbyte indSitPF
		{
			get { return this.indSitPFField; }
			set { this.indSitPFField = value; }
		}
	}
}
