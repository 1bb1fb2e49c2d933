using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4.EntidadesDoeSocial
{
	[Serializable]
	[XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_00", IsNullable = true)]
	[GeneratedCode("System.Xml", "4.6.1055.0")]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_04_00")]
	public class TInfoEmpregador
	{
		private string nmRazaoField;
		private string classTribField;
		private string natJuridField;
		private sbyte indCoopField;
		private bool indCoopFieldSpecified;
		private sbyte indConstrField;
		private bool indConstrFieldSpecified;
		private sbyte indDesFolhaField;
		private sbyte indOptRegEletronField;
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

		[XmlIgnore]
		public bool indCoopSpecified
		{
			get { return this.indCoopFieldSpecified; }
			set { this.indCoopFieldSpecified = value; }
		}

		public sbyte indConstr
		{
			get { return this.indConstrField; }
			set { this.indConstrField = value; }
		}

		[XmlIgnore]
		public bool indConstrSpecified
		{
			get { return this.indConstrFieldSpecified; }
			set { this.indConstrFieldSpecified = value; }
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
}
