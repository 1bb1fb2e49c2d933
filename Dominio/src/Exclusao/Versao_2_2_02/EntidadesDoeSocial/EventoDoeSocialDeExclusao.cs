namespace Dominio.Exclusao.Versao_2_2_02.EntidadesDoeSocial
{
    using System.Xml.Serialization;
    using Dominio.Base.Eventos.Entidades;
    using Dominio.Base.Atributos;
    

    /// <remarks/>
    [ValidacaoXml("Dominio.Versao_2_2_02.Exclusao.Schemas.evtExclusao.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtExclusao/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute("eSocial", Namespace="http://www.esocial.gov.br/schema/evt/evtExclusao/v02_02_02", IsNullable=false)]
    public class EventoDoeSocialDeExclusao : EventoDoeSocial {

        private eSocialEvtExclusao evtExclusaoField;

        /// <remarks/>
        public eSocialEvtExclusao evtExclusao {
            get {
                return this.evtExclusaoField;
            }
            set {
                this.evtExclusaoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtExclusao/v02_02_02")]
    public class eSocialEvtExclusao {
        
        private eSocialEvtExclusaoIdeEvento ideEventoField;
        
        private TEmpregador ideEmpregadorField;
        
        private eSocialEvtExclusaoInfoExclusao infoExclusaoField;
        
        private string idField;
        
        /// <remarks/>
        public eSocialEvtExclusaoIdeEvento ideEvento {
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
        public eSocialEvtExclusaoInfoExclusao infoExclusao {
            get {
                return this.infoExclusaoField;
            }
            set {
                this.infoExclusaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtExclusao/v02_02_02")]
    public class eSocialEvtExclusaoIdeEvento {
        
        private sbyte tpAmbField;
        
        private sbyte procEmiField;
        
        private string verProcField;
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esocial.gov.br/schema/evt/evtExclusao/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.esocial.gov.br/schema/evt/evtExclusao/v02_02_02", IsNullable=true)]
    public class TEmpregador {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtExclusao/v02_02_02")]
    public class eSocialEvtExclusaoInfoExclusao {
        
        private string tpEventoField;
        
        private string nrRecEvtField;
        
        private eSocialEvtExclusaoInfoExclusaoIdeTrabalhador ideTrabalhadorField;
        
        private eSocialEvtExclusaoInfoExclusaoIdeFolhaPagto ideFolhaPagtoField;
        
        /// <remarks/>
        public string tpEvento {
            get {
                return this.tpEventoField;
            }
            set {
                this.tpEventoField = value;
            }
        }
        
        /// <remarks/>
        public string nrRecEvt {
            get {
                return this.nrRecEvtField;
            }
            set {
                this.nrRecEvtField = value;
            }
        }
        
        /// <remarks/>
        public eSocialEvtExclusaoInfoExclusaoIdeTrabalhador ideTrabalhador {
            get {
                return this.ideTrabalhadorField;
            }
            set {
                this.ideTrabalhadorField = value;
            }
        }
        
        /// <remarks/>
        public eSocialEvtExclusaoInfoExclusaoIdeFolhaPagto ideFolhaPagto {
            get {
                return this.ideFolhaPagtoField;
            }
            set {
                this.ideFolhaPagtoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtExclusao/v02_02_02")]
    public class eSocialEvtExclusaoInfoExclusaoIdeTrabalhador {
        
        private string cpfTrabField;
        
        private string nisTrabField;
        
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtExclusao/v02_02_02")]
    public class eSocialEvtExclusaoInfoExclusaoIdeFolhaPagto {
        
        private sbyte indApuracaoField;
        
        private string perApurField;
        
        /// <remarks/>
        public sbyte indApuracao {
            get {
                return this.indApuracaoField;
            }
            set {
                this.indApuracaoField = value;
            }
        }
        
        /// <remarks/>
        public string perApur {
            get {
                return this.perApurField;
            }
            set {
                this.perApurField = value;
            }
        }
    }

}
