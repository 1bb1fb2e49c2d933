using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.LotacoesTributarias.Versao_2_4.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00")]
    public class eSocialEvtTabLotacao
    {
        private TIdeCadastro ideEventoField;
        private TEmpregador ideEmpregadorField;
        private eSocialEvtTabLotacaoInfoLotacao infoLotacaoField;
        private string idField;

        /// <remarks/>
        public TIdeCadastro ideEvento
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

        /// <remarks/>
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

        /// <remarks/>
        public eSocialEvtTabLotacaoInfoLotacao infoLotacao
        {
            get
            {
                return this.infoLotacaoField;
            }
            set
            {
                this.infoLotacaoField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "ID")]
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

    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00", IsNullable = true)]
    public class TIdeCadastro
    {
        private sbyte tpAmbField;
        private sbyte procEmiField;
        private string verProcField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00", IsNullable = true)]
    public class TPeriodoValidade
    {
        private string iniValidField;
        private string fimValidField;

        /// <remarks/>
        public string iniValid
        {
            get
            {
                return this.iniValidField;
            }
            set
            {
                this.iniValidField = value;
            }
        }

        /// <remarks/>
        public string fimValid
        {
            get
            {
                return this.fimValidField;
            }
            set
            {
                this.fimValidField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00", IsNullable = true)]
    public class TDadosLotacao
    {
        private string tpLotacaoField;
        private sbyte tpInscField;

        private bool tpInscFieldSpecified;

        private string nrInscField;
        private TDadosLotacaoFpasLotacao fpasLotacaoField;
        private TDadosLotacaoInfoEmprParcial infoEmprParcialField;

        /// <remarks/>
        public string tpLotacao
        {
            get
            {
                return this.tpLotacaoField;
            }
            set
            {
                this.tpLotacaoField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [XmlIgnore]
        public bool tpInscSpecified
        {
            get
            {
                return this.tpInscFieldSpecified;
            }
            set
            {
                this.tpInscFieldSpecified = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public TDadosLotacaoFpasLotacao fpasLotacao
        {
            get
            {
                return this.fpasLotacaoField;
            }
            set
            {
                this.fpasLotacaoField = value;
            }
        }

        /// <remarks/>
        public TDadosLotacaoInfoEmprParcial infoEmprParcial
        {
            get
            {
                return this.infoEmprParcialField;
            }
            set
            {
                this.infoEmprParcialField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00")]
    public class TDadosLotacaoFpasLotacao
    {
        private string fpasField;
        private string codTercsField;
        private string codTercsSuspField;
        private List<TDadosLotacaoFpasLotacaoProcJudTerceiro> infoProcJudTerceirosField;

        /// <remarks/>
        [XmlElement(DataType = "integer")]
        public string fpas
        {
            get
            {
                return this.fpasField;
            }
            set
            {
                this.fpasField = value;
            }
        }

        /// <remarks/>
        public string codTercs
        {
            get
            {
                return this.codTercsField;
            }
            set
            {
                this.codTercsField = value;
            }
        }

        /// <remarks/>
        public string codTercsSusp
        {
            get
            {
                return this.codTercsSuspField;
            }
            set
            {
                this.codTercsSuspField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItem("procJudTerceiro", IsNullable = false)]
        public List<TDadosLotacaoFpasLotacaoProcJudTerceiro> infoProcJudTerceiros
        {
            get
            {
                return this.infoProcJudTerceirosField;
            }
            set
            {
                this.infoProcJudTerceirosField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00")]
    public class TDadosLotacaoFpasLotacaoProcJudTerceiro
    {
        private string codTercField;
        private string nrProcJudField;
        private string codSuspField;

        /// <remarks/>
        public string codTerc
        {
            get
            {
                return this.codTercField;
            }
            set
            {
                this.codTercField = value;
            }
        }

        /// <remarks/>
        public string nrProcJud
        {
            get
            {
                return this.nrProcJudField;
            }
            set
            {
                this.nrProcJudField = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "integer")]
        public string codSusp
        {
            get
            {
                return this.codSuspField;
            }
            set
            {
                this.codSuspField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00")]
    public class TDadosLotacaoInfoEmprParcial
    {
        private sbyte tpInscContratField;
        private string nrInscContratField;
        private sbyte tpInscPropField;
        private string nrInscPropField;

        /// <remarks/>
        public sbyte tpInscContrat
        {
            get
            {
                return this.tpInscContratField;
            }
            set
            {
                this.tpInscContratField = value;
            }
        }

        /// <remarks/>
        public string nrInscContrat
        {
            get
            {
                return this.nrInscContratField;
            }
            set
            {
                this.nrInscContratField = value;
            }
        }

        /// <remarks/>
        public sbyte tpInscProp
        {
            get
            {
                return this.tpInscPropField;
            }
            set
            {
                this.tpInscPropField = value;
            }
        }

        /// <remarks/>
        public string nrInscProp
        {
            get
            {
                return this.nrInscPropField;
            }
            set
            {
                this.nrInscPropField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00", IsNullable = true)]
    public class TIdeLotacao
    {
        private string codLotacaoField;
        private string iniValidField;
        private string fimValidField;

        /// <remarks/>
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

        /// <remarks/>
        public string iniValid
        {
            get
            {
                return this.iniValidField;
            }
            set
            {
                this.iniValidField = value;
            }
        }

        /// <remarks/>
        public string fimValid
        {
            get
            {
                return this.fimValidField;
            }
            set
            {
                this.fimValidField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_00", IsNullable = true)]
    public class TEmpregador
    {
        private sbyte tpInscField;
        private string nrInscField;

        /// <remarks/>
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

        /// <remarks/>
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
}
