using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Rubricas.Versao_2_4.EntidadesDoeSocial
{
    /// <remarks/>
    [ValidacaoXml(new string[] { "Dominio.Rubricas.Versao_2_4.Schemas.evtTabRubrica.xsd" })]
    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_00")]
    [XmlRootAttribute(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_00", IsNullable = false)]
    public class EventoDoeSocialDeRubrica : EventoDoeSocial
    {
        /// <remarks/>
        public eSocialEvtTabRubrica evtTabRubrica { get; set; }
        
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_00")]
    public class eSocialEvtTabRubrica
    {

        private TIdeCadastro ideEventoField;

        private TEmpregador ideEmpregadorField;

        private eSocialEvtTabRubricaInfoRubrica infoRubricaField;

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
        public eSocialEvtTabRubricaInfoRubrica infoRubrica
        {
            get
            {
                return this.infoRubricaField;
            }
            set
            {
                this.infoRubricaField = value;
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
    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_00", IsNullable = true)]
    [XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_00")]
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
    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_00", IsNullable = true)]
    [XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_00")]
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
    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_00")]
    [XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_00", IsNullable = true)]
    public class TDadosRubrica
    {

        private string dscRubrField;

        private string natRubrField;

        private sbyte tpRubrField;

        private string codIncCPField;

        private string codIncIRRFField;

        private string codIncFGTSField;

        private string codIncSINDField;

        private string repDSRField;

        private string rep13Field;

        private string repFeriasField;

        private string repAvisoField;

        private string observacaoField;

        private System.Collections.Generic.List<TDadosRubricaIdeProcessoCP> ideProcessoCPField;

        private System.Collections.Generic.List<TDadosRubricaIdeProcessoIRRF> ideProcessoIRRFField;

        private System.Collections.Generic.List<TDadosRubricaIdeProcessoFGTS> ideProcessoFGTSField;

        private System.Collections.Generic.List<TDadosRubricaIdeProcessoSIND> ideProcessoSINDField;

        /// <remarks/>
        public string dscRubr
        {
            get
            {
                return this.dscRubrField;
            }
            set
            {
                this.dscRubrField = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "integer")]
        public string natRubr
        {
            get
            {
                return this.natRubrField;
            }
            set
            {
                this.natRubrField = value;
            }
        }

        /// <remarks/>
        public sbyte tpRubr
        {
            get
            {
                return this.tpRubrField;
            }
            set
            {
                this.tpRubrField = value;
            }
        }

        /// <remarks/>
        public string codIncCP
        {
            get
            {
                return this.codIncCPField;
            }
            set
            {
                this.codIncCPField = value;
            }
        }

        /// <remarks/>
        public string codIncIRRF
        {
            get
            {
                return this.codIncIRRFField;
            }
            set
            {
                this.codIncIRRFField = value;
            }
        }

        /// <remarks/>
        public string codIncFGTS
        {
            get
            {
                return this.codIncFGTSField;
            }
            set
            {
                this.codIncFGTSField = value;
            }
        }

        /// <remarks/>
        public string codIncSIND
        {
            get
            {
                return this.codIncSINDField;
            }
            set
            {
                this.codIncSINDField = value;
            }
        }

        /// <remarks/>
        public string repDSR
        {
            get
            {
                return this.repDSRField;
            }
            set
            {
                this.repDSRField = value;
            }
        }

        /// <remarks/>
        public string rep13
        {
            get
            {
                return this.rep13Field;
            }
            set
            {
                this.rep13Field = value;
            }
        }

        /// <remarks/>
        public string repFerias
        {
            get
            {
                return this.repFeriasField;
            }
            set
            {
                this.repFeriasField = value;
            }
        }

        /// <remarks/>
        public string repAviso
        {
            get
            {
                return this.repAvisoField;
            }
            set
            {
                this.repAvisoField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [XmlElement("ideProcessoCP")]
        public System.Collections.Generic.List<TDadosRubricaIdeProcessoCP> ideProcessoCP
        {
            get
            {
                return this.ideProcessoCPField;
            }
            set
            {
                this.ideProcessoCPField = value;
            }
        }

        /// <remarks/>
        [XmlElement("ideProcessoIRRF")]
        public System.Collections.Generic.List<TDadosRubricaIdeProcessoIRRF> ideProcessoIRRF
        {
            get
            {
                return this.ideProcessoIRRFField;
            }
            set
            {
                this.ideProcessoIRRFField = value;
            }
        }

        /// <remarks/>
        [XmlElement("ideProcessoFGTS")]
        public System.Collections.Generic.List<TDadosRubricaIdeProcessoFGTS> ideProcessoFGTS
        {
            get
            {
                return this.ideProcessoFGTSField;
            }
            set
            {
                this.ideProcessoFGTSField = value;
            }
        }

        /// <remarks/>
        [XmlElement("ideProcessoSIND")]
        public System.Collections.Generic.List<TDadosRubricaIdeProcessoSIND> ideProcessoSIND
        {
            get
            {
                return this.ideProcessoSINDField;
            }
            set
            {
                this.ideProcessoSINDField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_00")]
    public class TDadosRubricaIdeProcessoCP
    {

        private sbyte tpProcField;

        private string nrProcField;

        private sbyte extDecisaoField;

        private string codSuspField;

        /// <remarks/>
        public sbyte tpProc
        {
            get
            {
                return this.tpProcField;
            }
            set
            {
                this.tpProcField = value;
            }
        }

        /// <remarks/>
        public string nrProc
        {
            get
            {
                return this.nrProcField;
            }
            set
            {
                this.nrProcField = value;
            }
        }

        /// <remarks/>
        public sbyte extDecisao
        {
            get
            {
                return this.extDecisaoField;
            }
            set
            {
                this.extDecisaoField = value;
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
}
