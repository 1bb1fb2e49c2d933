using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_3.EntidadesDoeSocial
{
	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_03_00")]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	public class TInfoEmpregadorDadosIsencao
	{
		private string ideMinLeiField;
		private string nrCertifField;
		private System.DateTime dtEmisCertifField;
		private System.DateTime dtVencCertifField;
		private string nrProtRenovField;
		private System.DateTime dtProtRenovField;
		private bool dtProtRenovFieldSpecified;
		private System.DateTime dtDouField;
		private bool dtDouFieldSpecified;
		private string pagDouField;

		public string ideMinLei
		{
			get { return this.ideMinLeiField; }
			set { this.ideMinLeiField = value; }
		}

		public string nrCertif
		{
			get { return this.nrCertifField; }
			set { this.nrCertifField = value; }
		}

		[XmlElement(DataType = "date")]
		public System.DateTime dtEmisCertif
		{
			get { return this.dtEmisCertifField; }
			set { this.dtEmisCertifField = value; }
		}

		[XmlElement(DataType = "date")]
		public System.DateTime dtVencCertif
		{
			get { return this.dtVencCertifField; }
			set { this.dtVencCertifField = value; }
		}

		public string nrProtRenov
		{
			get { return this.nrProtRenovField; }
			set { this.nrProtRenovField = value; }
		}

		[XmlElement(DataType = "date")]
		public System.DateTime dtProtRenov
		{
			get { return this.dtProtRenovField; }
			set { this.dtProtRenovField = value; }
		}

		[XmlIgnore]
		public bool dtProtRenovSpecified
		{
			get { return this.dtProtRenovFieldSpecified; }
			set { this.dtProtRenovFieldSpecified = value; }
		}

		[XmlElement(DataType = "date")]
		public System.DateTime dtDou
		{
			get { return this.dtDouField; }
			set { this.dtDouField = value; }
		}

		[XmlIgnore]
		public bool dtDouSpecified
		{
			get { return this.dtDouFieldSpecified; }
			set { this.dtDouFieldSpecified = value; }
		}

		[XmlElement(DataType = "positiveInteger")]
		public string pagDou
		{
			get { return this.pagDouField; }
			set { this.pagDouField = value; }
		}
	}
}
