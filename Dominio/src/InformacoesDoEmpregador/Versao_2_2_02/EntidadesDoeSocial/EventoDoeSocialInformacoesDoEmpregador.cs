using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_2_02.EntidadesDoeSocial
{
	[Serializable]
	[XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02", IsNullable = false)]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	[ValidacaoXml(new string[] { "Dominio.Versao_2_2_02.InformacoesDoEmpregador.Schemas.evtInfoEmpregador.xsd" })]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	public class EventoDoeSocialDeInformacoesDoEmpregador : EventoDoeSocial
	{
		private eSocialEvtInfoEmpregador evtInfoEmpregadorField;

		public EventoDoeSocialDeInformacoesDoEmpregador()
		{
			this.evtInfoEmpregadorField = new eSocialEvtInfoEmpregador();
		}

		public eSocialEvtInfoEmpregador evtInfoEmpregador
		{
			get { return this.evtInfoEmpregadorField; }
			set { this.evtInfoEmpregadorField = value; }
		}
	}

	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[DesignerCategory("code")]
	public class eSocialEvtInfoEmpregador
	{
		private TIdeCadastro ideEventoField;
		private TEmpregador ideEmpregadorField;
		private eSocialEvtInfoEmpregadorInfoEmpregador infoEmpregadorField;
		private string idField;

		public eSocialEvtInfoEmpregador()
		{
			this.infoEmpregadorField = new eSocialEvtInfoEmpregadorInfoEmpregador();
			this.ideEmpregadorField = new TEmpregador();
			this.ideEventoField = new TIdeCadastro();
		}

		public TIdeCadastro ideEvento
		{
			get { return this.ideEventoField; }
			set { this.ideEventoField = value; }
		}

		public TEmpregador ideEmpregador
		{
			get { return this.ideEmpregadorField; }
			set { this.ideEmpregadorField = value; }
		}

		public eSocialEvtInfoEmpregadorInfoEmpregador infoEmpregador
		{
			get { return this.infoEmpregadorField; }
			set { this.infoEmpregadorField = value; }
		}

		[XmlAttribute(DataType = "ID")]
		public string Id
		{
			get { return this.idField; }
			set { this.idField = value; }
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02", IsNullable = true)]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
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

	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	[DesignerCategory("code")]
	[XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02", IsNullable = true)]
	public class TPeriodoValidade
	{
		private string iniValidField;
		private string fimValidField;

		public string iniValid
		{
			get { return this.iniValidField; }
			set { this.iniValidField = value; }
		}

		public string fimValid
		{
			get { return this.fimValidField; }
			set { this.fimValidField = value; }
		}
	}

	[Serializable]
	[XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02", IsNullable = true)]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	public class TInfoEmpregador
	{
		private string nmRazaoField;
		private string classTribField;
		private string natJuridField;
		private sbyte indCoopField;
		private sbyte indConstrField;
		private sbyte indDesFolhaField;
		private sbyte indOptRegEletronField;
		private string multTabRubricasField;
		private string indEntEdField;
		private string indEttField;
		private string nrRegEttField;
		private TInfoEmpregadorDadosIsencao dadosIsencaoField;
		private TInfoEmpregadorContato contatoField;
		private TInfoEmpregadorInfoOP infoOPField;
		private TInfoEmpregadorInfoOrgInternacional infoOrgInternacionalField;
		private List<TInfoEmpregadorSoftwareHouse> softwareHouseField;
		private TInfoEmpregadorInfoComplementares infoComplementaresField;

		public TInfoEmpregador()
		{
			this.infoComplementaresField = new TInfoEmpregadorInfoComplementares();
			this.softwareHouseField = new List<TInfoEmpregadorSoftwareHouse>();
			this.infoOrgInternacionalField = new TInfoEmpregadorInfoOrgInternacional();
			this.infoOPField = new TInfoEmpregadorInfoOP();
			this.contatoField = new TInfoEmpregadorContato();
			this.dadosIsencaoField = new TInfoEmpregadorDadosIsencao();
		}

		public string nmRazao
		{
			get { return this.nmRazaoField; }
			set { this.nmRazaoField = value; }
		}

		public string classTrib
		{
			get { return this.classTribField; }
			set { this.classTribField = value; }
		}

		public string natJurid
		{
			get { return this.natJuridField; }
			set { this.natJuridField = value; }
		}

		public sbyte indCoop
		{
			get { return this.indCoopField; }
			set { this.indCoopField = value; }
		}

		public sbyte indConstr
		{
			get { return this.indConstrField; }
			set { this.indConstrField = value; }
		}

		public sbyte indDesFolha
		{
			get { return this.indDesFolhaField; }
			set { this.indDesFolhaField = value; }
		}

		public sbyte indOptRegEletron
		{
			get { return this.indOptRegEletronField; }
			set { this.indOptRegEletronField = value; }
		}

		public string multTabRubricas
		{
			get { return this.multTabRubricasField; }
			set { this.multTabRubricasField = value; }
		}

		public string indEntEd
		{
			get { return this.indEntEdField; }
			set { this.indEntEdField = value; }
		}

		public string indEtt
		{
			get { return this.indEttField; }
			set { this.indEttField = value; }
		}

		[XmlElement(DataType = "integer")]
		public string nrRegEtt
		{
			get { return this.nrRegEttField; }
			set { this.nrRegEttField = value; }
		}

		public TInfoEmpregadorDadosIsencao dadosIsencao
		{
			get { return this.dadosIsencaoField; }
			set { this.dadosIsencaoField = value; }
		}

		public TInfoEmpregadorContato contato
		{
			get { return this.contatoField; }
			set { this.contatoField = value; }
		}

		public TInfoEmpregadorInfoOP infoOP
		{
			get { return this.infoOPField; }
			set { this.infoOPField = value; }
		}

		public TInfoEmpregadorInfoOrgInternacional infoOrgInternacional
		{
			get { return this.infoOrgInternacionalField; }
			set { this.infoOrgInternacionalField = value; }
		}

		[XmlElement("softwareHouse")]
		public List<TInfoEmpregadorSoftwareHouse> softwareHouse
		{
			get { return this.softwareHouseField; }
			set { this.softwareHouseField = value; }
		}

		public TInfoEmpregadorInfoComplementares infoComplementares
		{
			get { return this.infoComplementaresField; }
			set { this.infoComplementaresField = value; }
		}
	}
	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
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

	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	[DesignerCategory("code")]
	public class TInfoEmpregadorContato
	{
		private string nmCttField;
		private string cpfCttField;
		private string foneFixoField;
		private string foneCelField;
		private string emailField;

		public string nmCtt
		{
			get { return this.nmCttField; }
			set { this.nmCttField = value; }
		}

		public string cpfCtt
		{
			get { return this.cpfCttField; }
			set { this.cpfCttField = value; }
		}

		public string foneFixo
		{
			get { return this.foneFixoField; }
			set { this.foneFixoField = value; }
		}

		public string foneCel
		{
			get { return this.foneCelField; }
			set { this.foneCelField = value; }
		}

		public string email
		{
			get { return this.emailField; }
			set { this.emailField = value; }
		}
	}
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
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

	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	public class TInfoEmpregadorInfoOPInfoEFR
	{
		private string ideEFRField;
		private string cnpjEFRField;

		public string ideEFR
		{
			get { return this.ideEFRField; }
			set { this.ideEFRField = value; }
		}

		public string cnpjEFR
		{
			get { return this.cnpjEFRField; }
			set { this.cnpjEFRField = value; }
		}
	}
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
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

	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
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

	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	[DesignerCategory("code")]
	public class TInfoEmpregadorSoftwareHouse
	{
		private string cnpjSoftHouseField;
		private string nmRazaoField;
		private string nmContField;
		private string telefoneField;
		private string emailField;

		public string cnpjSoftHouse
		{
			get { return this.cnpjSoftHouseField; }
			set { this.cnpjSoftHouseField = value; }
		}

		public string nmRazao
		{
			get { return this.nmRazaoField; }
			set { this.nmRazaoField = value; }
		}

		public string nmCont
		{
			get { return this.nmContField; }
			set { this.nmContField = value; }
		}

		public string telefone
		{
			get { return this.telefoneField; }
			set { this.telefoneField = value; }
		}

		public string email
		{
			get { return this.emailField; }
			set { this.emailField = value; }
		}
	}
	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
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

	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	public class TInfoEmpregadorInfoComplementaresSituacaoPJ
	{
		private sbyte indSitPJField;

		public sbyte indSitPJ
		{
			get { return this.indSitPJField; }
			set { this.indSitPJField = value; }
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	public class TInfoEmpregadorInfoComplementaresSituacaoPF
	{
		private sbyte indSitPFField;

		public sbyte indSitPF
		{
			get { return this.indSitPFField; }
			set { this.indSitPFField = value; }
		}
	}

	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	[DesignerCategory("code")]
	[XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02", IsNullable = true)]
	public class TIdePeriodo
	{
		private string iniValidField;
		private string fimValidField;

		public string iniValid
		{
			get { return this.iniValidField; }
			set { this.iniValidField = value; }
		}

		public string fimValid
		{
			get { return this.fimValidField; }
			set { this.fimValidField = value; }
		}
	}
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02", IsNullable = true)]
	[XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	[DesignerCategory("code")]
	public class TEmpregador
	{
		private sbyte tpInscField;
		private string nrInscField;

		public sbyte tpInsc
		{
			get { return this.tpInscField; }
			set { this.tpInscField = value; }
		}

		public string nrInsc
		{
			get { return this.nrInscField; }
			set { this.nrInscField = value; }
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	public class eSocialEvtInfoEmpregadorInfoEmpregador
	{
		private object itemField;

		[XmlElement("inclusao", typeof(eSocialEvtInfoEmpregadorInfoEmpregadorInclusao))]
		[XmlElement("exclusao", typeof(eSocialEvtInfoEmpregadorInfoEmpregadorExclusao))]
		[XmlElement("alteracao", typeof(eSocialEvtInfoEmpregadorInfoEmpregadorAlteracao))]
		public object Item
		{
			get { return this.itemField; }
			set { this.itemField = value; }
		}
	}

	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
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

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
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
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
	public class eSocialEvtInfoEmpregadorInfoEmpregadorInclusao
	{
		private TIdePeriodo idePeriodoField;
		private TInfoEmpregador infoCadastroField;

		public eSocialEvtInfoEmpregadorInfoEmpregadorInclusao()
		{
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
	}
}
