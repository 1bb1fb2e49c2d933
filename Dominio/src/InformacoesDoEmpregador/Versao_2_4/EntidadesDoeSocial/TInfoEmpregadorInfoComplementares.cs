using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4.EntidadesDoeSocial
{
	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_00")]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[DesignerCategory("code")]
	public class TInfoEmpregadorInfoComplementares
	{
		private TInfoEmpregadorInfoComplementaresSituacaoPJ situacaoPJField;
		private TInfoEmpregadorInfoComplementaresSituacaoPF situacaoPFField;

		public TInfoEmpregadorInfoComplementares()
		{
			this.situacaoPFField = new TInfoEmpregadorInfoComplementaresSituacaoPF();
			this.situacaoPJField = new TInfoEmpregadorInfoComplementaresSituacaoPJ();
		}

		public TInfoEmpregadorInfoComplementaresSituacaoPJ situacaoPJ
		{
			get { return this.situacaoPJField; }
			set { this.situacaoPJField = value; }
		}

		public TInfoEmpregadorInfoComplementaresSituacaoPF situacaoPF
		{
			get { return this.situacaoPFField; }
			set { this.situacaoPFField = value; }
		}
	}
}
