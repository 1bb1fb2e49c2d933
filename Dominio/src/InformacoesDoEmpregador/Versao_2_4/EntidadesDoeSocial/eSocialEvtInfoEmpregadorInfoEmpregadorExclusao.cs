using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4.EntidadesDoeSocial
{
	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_00")]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	public class eSocialEvtInfoEmpregadorInfoEmpregadorExclusao
	{
		private TIdePeriodo idePeriodoField;

		public eSocialEvtInfoEmpregadorInfoEmpregadorExclusao()
		{
			this.idePeriodoField = new TIdePeriodo();
		}

		public TIdePeriodo idePeriodo
		{
			get { return this.idePeriodoField; }
			set { this.idePeriodoField = value; }
		}
	}
}
