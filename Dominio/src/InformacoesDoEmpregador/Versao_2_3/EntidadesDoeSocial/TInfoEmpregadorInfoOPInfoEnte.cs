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
	public class TInfoEmpregadorInfoOPInfoEnte
	{
		private string nmEnteField;
		private TInfoEmpregadorInfoOPInfoEnteUF ufField;
		private string codMunicField;
		private string indRPPSField;
		private sbyte subtetoField;
		private decimal vrSubtetoField;

		public string nmEnte
		{
			get { return this.nmEnteField; }
			set { this.nmEnteField = value; }
		}

		public TInfoEmpregadorInfoOPInfoEnteUF uf
		{
			get { return this.ufField; }
			set { this.ufField = value; }
		}

		[XmlElement(DataType = "integer")]
		public string codMunic
		{
			get { return this.codMunicField; }
			set { this.codMunicField = value; }
		}

		public string indRPPS
		{
			get { return this.indRPPSField; }
			set { this.indRPPSField = value; }
		}

		public sbyte subteto
		{
			get { return this.subtetoField; }
			set { this.subtetoField = value; }
		}

		public decimal vrSubteto
		{
			get { return this.vrSubtetoField; }
			set { this.vrSubtetoField = value; }
		}
	}
}
