using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using Dominio.Base.Atributos;

using Dominio.Base.Eventos.Entidades;

namespace Dominio.Desligamento.Versao_2_2_02.EntidadesDoeSocial
{
  
    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [ValidacaoXml("Dominio.Versao_2_2_02.Desligamento.Schemas.evtDeslig.xsd")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    [XmlRootAttribute(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02", IsNullable = false)]
    public class EventoDoeSocialDeDesligamento : EventoDoeSocial
    {
        private eSocialEvtDeslig evtDesligField;

        public EventoDoeSocialDeDesligamento()
        {
        }

        public eSocialEvtDeslig evtDeslig
        {
            get
            {
                return this.evtDesligField;
            }
            set
            {
                this.evtDesligField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDeslig
    {
        private TIdeEveTrab ideEventoField;

        private TEmpregador ideEmpregadorField;

        private TIdeVinculoNisObrig ideVinculoField;

        private eSocialEvtDesligInfoDeslig infoDesligField;

        private string idField;

        public eSocialEvtDeslig()
        {
        }

        public TIdeEveTrab ideEvento
        {
            get
            {
                return this.ideEventoField;
            }
            set
            {
                this.ideEventoField = value;
            }
        }

        public TEmpregador ideEmpregador
        {
            get
            {
                return this.ideEmpregadorField;
            }
            set
            {
                this.ideEmpregadorField = value;
            }
        }

        public TIdeVinculoNisObrig ideVinculo
        {
            get
            {
                return this.ideVinculoField;
            }
            set
            {
                this.ideVinculoField = value;
            }
        }

        public eSocialEvtDesligInfoDeslig infoDeslig
        {
            get
            {
                return this.infoDesligField;
            }
            set
            {
                this.infoDesligField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "ID")]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    [XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02", IsNullable = true)]
    public class TRemunOutrasEmpresas
    {
        private sbyte tpInscField;

        private string nrInscField;

        private string codCategField;

        private decimal vlrRemunOEField;

        public TRemunOutrasEmpresas()
        {
        }

        public sbyte tpInsc
        {
            get
            {
                return this.tpInscField;
            }
            set
            {
                this.tpInscField = value;
            }
        }

        public string nrInsc
        {
            get
            {
                return this.nrInscField;
            }
            set
            {
                this.nrInscField = value;
            }
        }

        [XmlElementAttribute(DataType = "integer")]
        public string codCateg
        {
            get
            {
                return this.codCategField;
            }
            set
            {
                this.codCategField = value;
            }
        }

        public decimal vlrRemunOE
        {
            get
            {
                return this.vlrRemunOEField;
            }
            set
            {
                this.vlrRemunOEField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    [XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02", IsNullable = true)]
    public class TIdeVinculoNisObrig
    {
        private string cpfTrabField;

        private string nisTrabField;

        private string matriculaField;

        public TIdeVinculoNisObrig()
        {
        }

        public string cpfTrab
        {
            get
            {
                return this.cpfTrabField;
            }
            set
            {
                this.cpfTrabField = value;
            }
        }

        public string nisTrab
        {
            get
            {
                return this.nisTrabField;
            }
            set
            {
                this.nisTrabField = value;
            }
        }

        public string matricula
        {
            get
            {
                return this.matriculaField;
            }
            set
            {
                this.matriculaField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    [XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02", IsNullable = true)]
    public class TEmpregador
    {
        private sbyte tpInscField;

        private string nrInscField;

        public TEmpregador()
        {
        }

        public sbyte tpInsc
        {
            get
            {
                return this.tpInscField;
            }
            set
            {
                this.tpInscField = value;
            }
        }

        public string nrInsc
        {
            get
            {
                return this.nrInscField;
            }
            set
            {
                this.nrInscField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDeslig
    {
        private string mtvDesligField;

        private System.DateTime dtDesligField;

        private string indPagtoAPIField;

        private System.DateTime dtProjFimAPIField;

        private bool dtProjFimAPIFieldSpecified;

        private sbyte pensAlimField;

        private decimal percAlimentField;

        private bool percAlimentFieldSpecified;

        private decimal vrAlimField;

        private bool vrAlimFieldSpecified;

        private string nrCertObitoField;

        private string nrProcTrabField;

        private sbyte indCumprParcField;

        private string observacaoField;

        private eSocialEvtDesligInfoDesligSucessaoVinc sucessaoVincField;

        private eSocialEvtDesligInfoDesligVerbasResc verbasRescField;

        private eSocialEvtDesligInfoDesligQuarentena quarentenaField;

        public eSocialEvtDesligInfoDeslig()
        {
        }

        public string mtvDeslig
        {
            get
            {
                return this.mtvDesligField;
            }
            set
            {
                this.mtvDesligField = value;
            }
        }

        [XmlElementAttribute(DataType = "date")]
        public System.DateTime dtDeslig
        {
            get
            {
                return this.dtDesligField;
            }
            set
            {
                this.dtDesligField = value;
            }
        }

        public string indPagtoAPI
        {
            get
            {
                return this.indPagtoAPIField;
            }
            set
            {
                this.indPagtoAPIField = value;
            }
        }

        [XmlElementAttribute(DataType = "date")]
        public System.DateTime dtProjFimAPI
        {
            get
            {
                return this.dtProjFimAPIField;
            }
            set
            {
                this.dtProjFimAPIField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool dtProjFimAPISpecified
        {
            get
            {
                return this.dtProjFimAPIFieldSpecified;
            }
            set
            {
                this.dtProjFimAPIFieldSpecified = value;
            }
        }

        public sbyte pensAlim
        {
            get
            {
                return this.pensAlimField;
            }
            set
            {
                this.pensAlimField = value;
            }
        }

        public decimal percAliment
        {
            get
            {
                return this.percAlimentField;
            }
            set
            {
                this.percAlimentField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool percAlimentSpecified
        {
            get
            {
                return this.percAlimentFieldSpecified;
            }
            set
            {
                this.percAlimentFieldSpecified = value;
            }
        }

        public decimal vrAlim
        {
            get
            {
                return this.vrAlimField;
            }
            set
            {
                this.vrAlimField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool vrAlimSpecified
        {
            get
            {
                return this.vrAlimFieldSpecified;
            }
            set
            {
                this.vrAlimFieldSpecified = value;
            }
        }

        public string nrCertObito
        {
            get
            {
                return this.nrCertObitoField;
            }
            set
            {
                this.nrCertObitoField = value;
            }
        }

        public string nrProcTrab
        {
            get
            {
                return this.nrProcTrabField;
            }
            set
            {
                this.nrProcTrabField = value;
            }
        }

        public sbyte indCumprParc
        {
            get
            {
                return this.indCumprParcField;
            }
            set
            {
                this.indCumprParcField = value;
            }
        }

        public string observacao
        {
            get
            {
                return this.observacaoField;
            }
            set
            {
                this.observacaoField = value;
            }
        }

        public eSocialEvtDesligInfoDesligSucessaoVinc sucessaoVinc
        {
            get
            {
                return this.sucessaoVincField;
            }
            set
            {
                this.sucessaoVincField = value;
            }
        }

        public eSocialEvtDesligInfoDesligVerbasResc verbasResc
        {
            get
            {
                return this.verbasRescField;
            }
            set
            {
                this.verbasRescField = value;
            }
        }

        public eSocialEvtDesligInfoDesligQuarentena quarentena
        {
            get
            {
                return this.quarentenaField;
            }
            set
            {
                this.quarentenaField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligSucessaoVinc
    {
        private string cnpjSucessoraField;

        public eSocialEvtDesligInfoDesligSucessaoVinc()
        {
        }

        public string cnpjSucessora
        {
            get
            {
                return this.cnpjSucessoraField;
            }
            set
            {
                this.cnpjSucessoraField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasResc
    {
        private System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescDmDev> dmDevField;

        private System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescProcJudTrab> procJudTrabField;

        private eSocialEvtDesligInfoDesligVerbasRescInfoMV infoMVField;

        public eSocialEvtDesligInfoDesligVerbasResc()
        {
        }

        [XmlElementAttribute("dmDev")]
        public System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescDmDev> dmDev
        {
            get
            {
                return this.dmDevField;
            }
            set
            {
                this.dmDevField = value;
            }
        }

        [XmlElementAttribute("procJudTrab")]
        public System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescProcJudTrab> procJudTrab
        {
            get
            {
                return this.procJudTrabField;
            }
            set
            {
                this.procJudTrabField = value;
            }
        }

        public eSocialEvtDesligInfoDesligVerbasRescInfoMV infoMV
        {
            get
            {
                return this.infoMVField;
            }
            set
            {
                this.infoMVField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescDmDev
    {
        private string ideDmDevField;

        private System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLot> infoPerApurField;

        private System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADC> infoPerAntField;

        public eSocialEvtDesligInfoDesligVerbasRescDmDev()
        {
        }

        public string ideDmDev
        {
            get
            {
                return this.ideDmDevField;
            }
            set
            {
                this.ideDmDevField = value;
            }
        }

        [XmlArrayItemAttribute("ideEstabLot", IsNullable = false)]
        public System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLot> infoPerApur
        {
            get
            {
                return this.infoPerApurField;
            }
            set
            {
                this.infoPerApurField = value;
            }
        }

        [XmlArrayItemAttribute("ideADC", IsNullable = false)]
        public System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADC> infoPerAnt
        {
            get
            {
                return this.infoPerAntField;
            }
            set
            {
                this.infoPerAntField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLot
    {
        private sbyte tpInscField;

        private string nrInscField;

        private string codLotacaoField;

        private System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotDetVerbas> detVerbasField;

        private System.Collections.Generic.List<TSaudeColDetOper> infoSaudeColetField;

        private eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotInfoAgNocivo infoAgNocivoField;

        private eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotInfoSimples infoSimplesField;

        public eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLot()
        {
        }

        public sbyte tpInsc
        {
            get
            {
                return this.tpInscField;
            }
            set
            {
                this.tpInscField = value;
            }
        }

        public string nrInsc
        {
            get
            {
                return this.nrInscField;
            }
            set
            {
                this.nrInscField = value;
            }
        }

        public string codLotacao
        {
            get
            {
                return this.codLotacaoField;
            }
            set
            {
                this.codLotacaoField = value;
            }
        }

        [XmlElementAttribute("detVerbas")]
        public System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotDetVerbas> detVerbas
        {
            get
            {
                return this.detVerbasField;
            }
            set
            {
                this.detVerbasField = value;
            }
        }

        [XmlArrayItemAttribute("detOper", IsNullable = false)]
        public System.Collections.Generic.List<TSaudeColDetOper> infoSaudeColet
        {
            get
            {
                return this.infoSaudeColetField;
            }
            set
            {
                this.infoSaudeColetField = value;
            }
        }

        public eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotInfoAgNocivo infoAgNocivo
        {
            get
            {
                return this.infoAgNocivoField;
            }
            set
            {
                this.infoAgNocivoField = value;
            }
        }

        public eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotInfoSimples infoSimples
        {
            get
            {
                return this.infoSimplesField;
            }
            set
            {
                this.infoSimplesField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotDetVerbas
    {
        private string codRubrField;

        private string ideTabRubrField;

        private decimal qtdRubrField;

        private bool qtdRubrFieldSpecified;

        private decimal fatorRubrField;

        private bool fatorRubrFieldSpecified;

        private decimal vrUnitField;

        private bool vrUnitFieldSpecified;

        private decimal vrRubrField;

        public eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotDetVerbas()
        {
        }

        public string codRubr
        {
            get
            {
                return this.codRubrField;
            }
            set
            {
                this.codRubrField = value;
            }
        }

        public string ideTabRubr
        {
            get
            {
                return this.ideTabRubrField;
            }
            set
            {
                this.ideTabRubrField = value;
            }
        }

        public decimal qtdRubr
        {
            get
            {
                return this.qtdRubrField;
            }
            set
            {
                this.qtdRubrField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool qtdRubrSpecified
        {
            get
            {
                return this.qtdRubrFieldSpecified;
            }
            set
            {
                this.qtdRubrFieldSpecified = value;
            }
        }

        public decimal fatorRubr
        {
            get
            {
                return this.fatorRubrField;
            }
            set
            {
                this.fatorRubrField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool fatorRubrSpecified
        {
            get
            {
                return this.fatorRubrFieldSpecified;
            }
            set
            {
                this.fatorRubrFieldSpecified = value;
            }
        }

        public decimal vrUnit
        {
            get
            {
                return this.vrUnitField;
            }
            set
            {
                this.vrUnitField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool vrUnitSpecified
        {
            get
            {
                return this.vrUnitFieldSpecified;
            }
            set
            {
                this.vrUnitFieldSpecified = value;
            }
        }

        public decimal vrRubr
        {
            get
            {
                return this.vrRubrField;
            }
            set
            {
                this.vrRubrField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    [XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02", IsNullable = true)]
    public class TIdeEveTrab
    {
        private sbyte indRetifField;

        private string nrReciboField;

        private sbyte tpAmbField;

        private sbyte procEmiField;

        private string verProcField;

        public TIdeEveTrab()
        {
        }

        public sbyte indRetif
        {
            get
            {
                return this.indRetifField;
            }
            set
            {
                this.indRetifField = value;
            }
        }

        public string nrRecibo
        {
            get
            {
                return this.nrReciboField;
            }
            set
            {
                this.nrReciboField = value;
            }
        }

        public sbyte tpAmb
        {
            get
            {
                return this.tpAmbField;
            }
            set
            {
                this.tpAmbField = value;
            }
        }

        public sbyte procEmi
        {
            get
            {
                return this.procEmiField;
            }
            set
            {
                this.procEmiField = value;
            }
        }

        public string verProc
        {
            get
            {
                return this.verProcField;
            }
            set
            {
                this.verProcField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligQuarentena
    {
        public eSocialEvtDesligInfoDesligQuarentena()
        {
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotInfoAgNocivo
    {
        private sbyte grauExpField;

        public eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotInfoAgNocivo()
        {
        }

        public sbyte grauExp
        {
            get
            {
                return this.grauExpField;
            }
            set
            {
                this.grauExpField = value;
            }
        }
    }
}
