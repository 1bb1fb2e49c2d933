using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_3.EntidadesDoeSocial
{
	[Serializable]
	[DesignerCategory("code")]
	[XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_03_00", IsNullable = true)]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_03_00")]
	public class TIdeCadastro
	{
		private sbyte tpAmbField;
		private sbyte procEmiField;
		private string verProcField;

		public sbyte tpAmb
		{
			get { return this.tpAmbField; }
			set { this.tpAmbField = value; }
		}

		public sbyte procEmi
		{
			get { return this.procEmiField; }
			set { this.procEmiField = value; }
		}

		public string verProc
		{
			get { return this.verProcField; }
			set { this.verProcField = value; }
		}
	}
}
