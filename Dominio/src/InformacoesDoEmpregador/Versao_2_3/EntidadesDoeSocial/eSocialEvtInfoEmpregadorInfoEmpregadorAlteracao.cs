using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_3.EntidadesDoeSocial
{
	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_03_00")]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[DesignerCategory("code")]
	public class eSocialEvtInfoEmpregadorInfoEmpregadorAlteracao
	{
		private TIdePeriodo idePeriodoField;
		private TInfoEmpregador infoCadastroField;
		private TPeriodoValidade novaValidadeField;

		public eSocialEvtInfoEmpregadorInfoEmpregadorAlteracao()
		{
			this.novaValidadeField = new TPeriodoValidade();
			this.infoCadastroField = new TInfoEmpregador();
			this.idePeriodoField = new TIdePeriodo();
		}

		public TIdePeriodo idePeriodo
		{
			get { return this.idePeriodoField; }
			set { this.idePeriodoField = value; }
		}

		public TInfoEmpregador infoCadastro
		{
			get { return this.infoCadastroField; }
			set { this.infoCadastroField = value; }
		}

		public TPeriodoValidade novaValidade
		{
			get { return this.novaValidadeField; }
			set { this.novaValidadeField = value; }
		}
	}
}
