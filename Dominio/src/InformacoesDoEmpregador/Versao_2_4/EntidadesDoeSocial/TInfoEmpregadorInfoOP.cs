using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4.EntidadesDoeSocial
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_00")]
	public class TInfoEmpregadorInfoOP
	{
		private string nrSiafiField;
		private TInfoEmpregadorInfoOPInfoEFR infoEFRField;
		private TInfoEmpregadorInfoOPInfoEnte infoEnteField;

		public TInfoEmpregadorInfoOP()
		{
			this.infoEnteField = new TInfoEmpregadorInfoOPInfoEnte();
			this.infoEFRField = new TInfoEmpregadorInfoOPInfoEFR();
		}

		public string nrSiafi
		{
			get { return this.nrSiafiField; }
			set { this.nrSiafiField = value; }
		}

		public TInfoEmpregadorInfoOPInfoEFR infoEFR
		{
			get { return this.infoEFRField; }
			set { this.infoEFRField = value; }
		}

		public TInfoEmpregadorInfoOPInfoEnte infoEnte
		{
			get { return this.infoEnteField; }
			set { this.infoEnteField = value; }
		}
	}
}
