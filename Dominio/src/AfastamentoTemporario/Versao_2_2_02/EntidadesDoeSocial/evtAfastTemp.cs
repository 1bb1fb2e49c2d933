namespace Dominio.AfastamentoTemporario.Versao_2_2_02.EntidadesDoeSocial {
    using Dominio.Base.Atributos;
    using Base.Eventos.Entidades;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02", IsNullable = false, ElementName = "eSocial")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [ValidacaoXml(
        "Dominio.Versao_2_2_02.AfastamentoTemporario.Schemas.evtAfastTemp.xsd")]
    public partial class EventoDoeSocialDeAfastamentoTemporario : EventoDoeSocial {

        private eSocialEvtAfastTemp evtAfastTempField;

        /// <remarks/>
        public eSocialEvtAfastTemp evtAfastTemp {
            get {
                return this.evtAfastTempField;
            }
            set {
                this.evtAfastTempField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    public partial class eSocialEvtAfastTemp {

        private TIdeEveTrab ideEventoField;

        private TEmpregador ideEmpregadorField;

        private TIdeVinculoEstag ideVinculoField;

        private eSocialEvtAfastTempInfoAfastamento infoAfastamentoField;

        private string idField;

        /// <remarks/>
        public TIdeEveTrab ideEvento {
            get {
                return this.ideEventoField;
            }
            set {
                this.ideEventoField = value;
            }
        }

        /// <remarks/>
        public TEmpregador ideEmpregador {
            get {
                return this.ideEmpregadorField;
            }
            set {
                this.ideEmpregadorField = value;
            }
        }

        /// <remarks/>
        public TIdeVinculoEstag ideVinculo {
            get {
                return this.ideVinculoField;
            }
            set {
                this.ideVinculoField = value;
            }
        }

        /// <remarks/>
        public eSocialEvtAfastTempInfoAfastamento infoAfastamento {
            get {
                return this.infoAfastamentoField;
            }
            set {
                this.infoAfastamentoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02", IsNullable = true)]
    public partial class TIdeEveTrab {

        private sbyte indRetifField;

        private string nrReciboField;

        private sbyte tpAmbField;

        private sbyte procEmiField;

        private string verProcField;

        /// <remarks/>
        public sbyte indRetif {
            get {
                return this.indRetifField;
            }
            set {
                this.indRetifField = value;
            }
        }

        /// <remarks/>
        public string nrRecibo {
            get {
                return this.nrReciboField;
            }
            set {
                this.nrReciboField = value;
            }
        }

        /// <remarks/>
        public sbyte tpAmb {
            get {
                return this.tpAmbField;
            }
            set {
                this.tpAmbField = value;
            }
        }

        /// <remarks/>
        public sbyte procEmi {
            get {
                return this.procEmiField;
            }
            set {
                this.procEmiField = value;
            }
        }

        /// <remarks/>
        public string verProc {
            get {
                return this.verProcField;
            }
            set {
                this.verProcField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02", IsNullable = true)]
    public partial class TIdeVinculoEstag {

        private string cpfTrabField;

        private string nisTrabField;

        private string matriculaField;

        /// <remarks/>
        public string cpfTrab {
            get {
                return this.cpfTrabField;
            }
            set {
                this.cpfTrabField = value;
            }
        }

        /// <remarks/>
        public string nisTrab {
            get {
                return this.nisTrabField;
            }
            set {
                this.nisTrabField = value;
            }
        }

        /// <remarks/>
        public string matricula {
            get {
                return this.matriculaField;
            }
            set {
                this.matriculaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02", IsNullable = true)]
    public partial class TEmpregador {

        private sbyte tpInscField;

        private string nrInscField;

        /// <remarks/>
        public sbyte tpInsc {
            get {
                return this.tpInscField;
            }
            set {
                this.tpInscField = value;
            }
        }

        /// <remarks/>
        public string nrInsc {
            get {
                return this.nrInscField;
            }
            set {
                this.nrInscField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    public partial class eSocialEvtAfastTempInfoAfastamento {

        private eSocialEvtAfastTempInfoAfastamentoIniAfastamento iniAfastamentoField;

        private eSocialEvtAfastTempInfoAfastamentoAltAfastamento altAfastamentoField;

        private eSocialEvtAfastTempInfoAfastamentoFimAfastamento fimAfastamentoField;

        /// <remarks/>
        public eSocialEvtAfastTempInfoAfastamentoIniAfastamento iniAfastamento {
            get {
                return this.iniAfastamentoField;
            }
            set {
                this.iniAfastamentoField = value;
            }
        }

        /// <remarks/>
        public eSocialEvtAfastTempInfoAfastamentoAltAfastamento altAfastamento {
            get {
                return this.altAfastamentoField;
            }
            set {
                this.altAfastamentoField = value;
            }
        }

        /// <remarks/>
        public eSocialEvtAfastTempInfoAfastamentoFimAfastamento fimAfastamento {
            get {
                return this.fimAfastamentoField;
            }
            set {
                this.fimAfastamentoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    public partial class eSocialEvtAfastTempInfoAfastamentoIniAfastamento {

        private System.DateTime dtIniAfastField;

        private string codMotAfastField;

        private string infoMesmoMtvField;

        private sbyte tpAcidTransitoField;

        private bool tpAcidTransitoFieldSpecified;

        private string observacaoField;

        private System.Collections.Generic.List<eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestado> infoAtestadoField;

        private eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoCessao infoCessaoField;

        private eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoMandSind infoMandSindField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtIniAfast {
            get {
                return this.dtIniAfastField;
            }
            set {
                this.dtIniAfastField = value;
            }
        }

        /// <remarks/>
        public string codMotAfast {
            get {
                return this.codMotAfastField;
            }
            set {
                this.codMotAfastField = value;
            }
        }

        /// <remarks/>
        public string infoMesmoMtv {
            get {
                return this.infoMesmoMtvField;
            }
            set {
                this.infoMesmoMtvField = value;
            }
        }

        /// <remarks/>
        public sbyte tpAcidTransito {
            get {
                return this.tpAcidTransitoField;
            }
            set {
                this.tpAcidTransitoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpAcidTransitoSpecified {
            get {
                return this.tpAcidTransitoFieldSpecified;
            }
            set {
                this.tpAcidTransitoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string observacao {
            get {
                return this.observacaoField;
            }
            set {
                this.observacaoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("infoAtestado")]
        public System.Collections.Generic.List<eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestado> infoAtestado {
            get {
                return this.infoAtestadoField;
            }
            set {
                this.infoAtestadoField = value;
            }
        }

        /// <remarks/>
        public eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoCessao infoCessao {
            get {
                return this.infoCessaoField;
            }
            set {
                this.infoCessaoField = value;
            }
        }

        /// <remarks/>
        public eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoMandSind infoMandSind {
            get {
                return this.infoMandSindField;
            }
            set {
                this.infoMandSindField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    public partial class eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestado {

        private string codCIDField;

        private string qtdDiasAfastField;

        private eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestadoEmitente emitenteField;

        /// <remarks/>
        public string codCID {
            get {
                return this.codCIDField;
            }
            set {
                this.codCIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string qtdDiasAfast {
            get {
                return this.qtdDiasAfastField;
            }
            set {
                this.qtdDiasAfastField = value;
            }
        }

        /// <remarks/>
        public eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestadoEmitente emitente {
            get {
                return this.emitenteField;
            }
            set {
                this.emitenteField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    public partial class eSocialEvtAfastTempInfoAfastamentoAltAfastamento {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    public partial class eSocialEvtAfastTempInfoAfastamentoFimAfastamento {

        private string codMotAfastField;

        private string infoMesmoMtvField;

        private System.DateTime dtTermAfastField;

        /// <remarks/>
        public string codMotAfast {
            get {
                return this.codMotAfastField;
            }
            set {
                this.codMotAfastField = value;
            }
        }

        /// <remarks/>
        public string infoMesmoMtv {
            get {
                return this.infoMesmoMtvField;
            }
            set {
                this.infoMesmoMtvField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtTermAfast {
            get {
                return this.dtTermAfastField;
            }
            set {
                this.dtTermAfastField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    public partial class eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoCessao {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    public partial class eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoMandSind {

        private string cnpjSindField;

        private sbyte infOnusRemunField;

        /// <remarks/>
        public string cnpjSind {
            get {
                return this.cnpjSindField;
            }
            set {
                this.cnpjSindField = value;
            }
        }

        /// <remarks/>
        public sbyte infOnusRemun {
            get {
                return this.infOnusRemunField;
            }
            set {
                this.infOnusRemunField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    public partial class eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestadoEmitente {

        private string nmEmitField;

        private sbyte ideOCField;

        private string nrOcField;

        private eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestadoEmitenteUfOC ufOCField;

        private bool ufOCFieldSpecified;

        /// <remarks/>
        public string nmEmit {
            get {
                return this.nmEmitField;
            }
            set {
                this.nmEmitField = value;
            }
        }

        /// <remarks/>
        public sbyte ideOC {
            get {
                return this.ideOCField;
            }
            set {
                this.ideOCField = value;
            }
        }

        /// <remarks/>
        public string nrOc {
            get {
                return this.nrOcField;
            }
            set {
                this.nrOcField = value;
            }
        }

        /// <remarks/>
        public eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestadoEmitenteUfOC ufOC {
            get {
                return this.ufOCField;
            }
            set {
                this.ufOCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ufOCSpecified {
            get {
                return this.ufOCFieldSpecified;
            }
            set {
                this.ufOCFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAfastTemp/v02_02_02")]
    public enum eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestadoEmitenteUfOC {

        /// <remarks/>
        [ValorDoEnumerador("AC")]
        AC,

        /// <remarks/>
        [ValorDoEnumerador("AL")]
        AL,

        /// <remarks/>
        [ValorDoEnumerador("AM")]
        AM,

        /// <remarks/>
        [ValorDoEnumerador("AP")]
        AP,

        /// <remarks/>
        [ValorDoEnumerador("BA")]
        BA,

        /// <remarks/>
        [ValorDoEnumerador("CE")]
        CE,

        /// <remarks/>
        [ValorDoEnumerador("DF")]
        DF,

        /// <remarks/>
        [ValorDoEnumerador("ES")]
        ES,

        /// <remarks/>
        [ValorDoEnumerador("GO")]
        GO,

        /// <remarks/>
        [ValorDoEnumerador("MA")]
        MA,

        /// <remarks/>
        [ValorDoEnumerador("MG")]
        MG,

        /// <remarks/>
        [ValorDoEnumerador("MS")]
        MS,

        /// <remarks/>
        [ValorDoEnumerador("MT")]
        MT,

        /// <remarks/>
        [ValorDoEnumerador("PA")]
        PA,

        /// <remarks/>
        [ValorDoEnumerador("PB")]
        PB,

        /// <remarks/>
        [ValorDoEnumerador("PE")]
        PE,

        /// <remarks/>
        [ValorDoEnumerador("PI")]
        PI,

        /// <remarks/>
        [ValorDoEnumerador("PR")]
        PR,

        /// <remarks/>
        [ValorDoEnumerador("RJ")]
        RJ,

        /// <remarks/>
        [ValorDoEnumerador("RN")]
        RN,

        /// <remarks/>
        [ValorDoEnumerador("RO")]
        RO,

        /// <remarks/>
        [ValorDoEnumerador("RR")]
        RR,

        /// <remarks/>
        [ValorDoEnumerador("RS")]
        RS,

        /// <remarks/>
        [ValorDoEnumerador("SC")]
        SC,

        /// <remarks/>
        [ValorDoEnumerador("SE")]
        SE,

        /// <remarks/>
        [ValorDoEnumerador("SP")]
        SP,

        /// <remarks/>
        [ValorDoEnumerador("TO")]
        TO
    }
}
