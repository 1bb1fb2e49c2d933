using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.ProcessosAdministrativos.Versao_2_2_02.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_02_02")]
    public class eSocialEvtTabProcesso
    {
        private TIdeCadastro ideEventoField;
        private TEmpregador ideEmpregadorField;
        private eSocialEvtTabProcessoInfoProcesso infoProcessoField;
        private string idField;

        public eSocialEvtTabProcesso()
        {
            infoProcessoField = new eSocialEvtTabProcessoInfoProcesso();
            ideEmpregadorField = new TEmpregador();
            ideEventoField = new TIdeCadastro();
        }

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
        public eSocialEvtTabProcessoInfoProcesso infoProcesso
        {
            get
            {
                return this.infoProcessoField;
            }
            set
            {
                this.infoProcessoField = value;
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
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_02_02"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_02_02", IsNullable = true)]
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
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_02_02"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_02_02", IsNullable = true)]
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

    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_02_02"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_02_02", IsNullable = true)]
    public class TDadosProc
    {
        private sbyte indAutoriaField;

        private bool indAutoriaFieldSpecified;

        private sbyte indMatProcField;
        private TDadosProcDadosProcJud dadosProcJudField;

        private bool dadosProcJudFieldSpecified;

        private System.Collections.Generic.List<TDadosProcInfoSusp> infoSuspField;

        public TDadosProc()
        {
            infoSuspField = new System.Collections.Generic.List<TDadosProcInfoSusp>();
            dadosProcJudField = new TDadosProcDadosProcJud();
        }

        /// <remarks/>
        public sbyte indAutoria
        {
            get
            {
                return this.indAutoriaField;
            }
            set
            {
                this.indAutoriaField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool indAutoriaSpecified
        {
            get
            {
                return this.indAutoriaFieldSpecified;
            }
            set
            {
                this.indAutoriaFieldSpecified = value;
            }
        }

        /// <remarks/>
        public sbyte indMatProc
        {
            get
            {
                return this.indMatProcField;
            }
            set
            {
                this.indMatProcField = value;
            }
        }

        /// <remarks/>
        public TDadosProcDadosProcJud dadosProcJud
        {
            get
            {
                return this.dadosProcJudField;
            }
            set
            {
                this.dadosProcJudField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool dadosProcJudSpecified
        {
            get
            {
                return this.dadosProcJudFieldSpecified;
            }
            set
            {
                this.dadosProcJudFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement("infoSusp")]
        public System.Collections.Generic.List<TDadosProcInfoSusp> infoSusp
        {
            get
            {
                return this.infoSuspField;
            }
            set
            {
                this.infoSuspField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_02_02")]
    public class TDadosProcDadosProcJud
    {
        private TDadosProcDadosProcJudUfVara ufVaraField;
        private string codMunicField;
        private string idVaraField;

        /// <remarks/>
        public TDadosProcDadosProcJudUfVara ufVara
        {
            get
            {
                return this.ufVaraField;
            }
            set
            {
                this.ufVaraField = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "integer")]
        public string codMunic
        {
            get
            {
                return this.codMunicField;
            }
            set
            {
                this.codMunicField = value;
            }
        }

        /// <remarks/>
        public string idVara
        {
            get
            {
                return this.idVaraField;
            }
            set
            {
                this.idVaraField = value;
            }
        }
    }
}
