using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4_01.EntidadesDoeSocial
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_01")]
	[DesignerCategory("code")]
	public class TInfoEmpregadorInfoOrgInternacional
	{
		private sbyte indAcordoIsenMultaField;

		public sbyte indAcordoIsenMulta
		{
			get { return this.indAcordoIsenMultaField; }
			set { this.indAcordoIsenMultaField = value; }
		}
	}
}
