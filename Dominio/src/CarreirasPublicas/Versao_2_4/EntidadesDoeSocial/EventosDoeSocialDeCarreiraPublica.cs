using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.CarreirasPublicas.Versao_2_4.EntidadesDoeSocial
{
    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00")]
    [XmlRootAttribute(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00", IsNullable = false)]
    [ValidacaoXml("Dominio.CarreirasPublicas.Versao_2_4.Schemas.evtTabCarreira.xsd")]
    public class EventoDoeSocialDeCarreiraPublica : EventoDoeSocial
    {
        private eSocialEvtTabCarreira evtTabCarreiraField;

        public EventoDoeSocialDeCarreiraPublica()
        {
        }

        public eSocialEvtTabCarreira evtTabCarreira
        {
            get
            {
                return this.evtTabCarreiraField;
            }
            set
            {
                this.evtTabCarreiraField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00")]
    [XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00", IsNullable = true)]
    public class TPeriodoValidade
    {
        private string iniValidField;

        private string fimValidField;

        public TPeriodoValidade()
        {
        }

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

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00")]
    [XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00", IsNullable = true)]
    public class TDadosCarreira
    {
        private string dscCarreiraField;

        private string leiCarrField;

        private System.DateTime dtLeiCarrField;

        private sbyte sitCarrField;

        public TDadosCarreira()
        {
        }

        public string dscCarreira
        {
            get
            {
                return this.dscCarreiraField;
            }
            set
            {
                this.dscCarreiraField = value;
            }
        }

        public string leiCarr
        {
            get
            {
                return this.leiCarrField;
            }
            set
            {
                this.leiCarrField = value;
            }
        }

        [XmlElementAttribute(DataType = "date")]
        public System.DateTime dtLeiCarr
        {
            get
            {
                return this.dtLeiCarrField;
            }
            set
            {
                this.dtLeiCarrField = value;
            }
        }

        public sbyte sitCarr
        {
            get
            {
                return this.sitCarrField;
            }
            set
            {
                this.sitCarrField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00")]
    [XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00", IsNullable = true)]
    public class TIdeCarreira
    {
        private string codCarreiraField;

        private string iniValidField;

        private string fimValidField;

        public TIdeCarreira()
        {
        }

        public string codCarreira
        {
            get
            {
                return this.codCarreiraField;
            }
            set
            {
                this.codCarreiraField = value;
            }
        }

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

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00")]
    [XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00", IsNullable = true)]
    public class TEmprPJ
    {
        private sbyte tpInscField;

        private string nrInscField;

        public TEmprPJ()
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
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00")]
    public class eSocialEvtTabCarreiraInfoCarreira
    {
        private object itemField;

        public eSocialEvtTabCarreiraInfoCarreira()
        {
        }

        [XmlElementAttribute("alteracao", typeof(eSocialEvtTabCarreiraInfoCarreiraAlteracao))]
        [XmlElementAttribute("exclusao", typeof(eSocialEvtTabCarreiraInfoCarreiraExclusao))]
        [XmlElementAttribute("inclusao", typeof(eSocialEvtTabCarreiraInfoCarreiraInclusao))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00")]
    public class eSocialEvtTabCarreiraInfoCarreiraAlteracao
    {
        private TIdeCarreira ideCarreiraField;

        private TDadosCarreira dadosCarreiraField;

        private TPeriodoValidade novaValidadeField;

        public eSocialEvtTabCarreiraInfoCarreiraAlteracao()
        {
        }

        public TIdeCarreira ideCarreira
        {
            get
            {
                return this.ideCarreiraField;
            }
            set
            {
                this.ideCarreiraField = value;
            }
        }

        public TDadosCarreira dadosCarreira
        {
            get
            {
                return this.dadosCarreiraField;
            }
            set
            {
                this.dadosCarreiraField = value;
            }
        }

        public TPeriodoValidade novaValidade
        {
            get
            {
                return this.novaValidadeField;
            }
            set
            {
                this.novaValidadeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00")]
    public class eSocialEvtTabCarreiraInfoCarreiraExclusao
    {
        private TIdeCarreira ideCarreiraField;

        public eSocialEvtTabCarreiraInfoCarreiraExclusao()
        {
        }

        public TIdeCarreira ideCarreira
        {
            get
            {
                return this.ideCarreiraField;
            }
            set
            {
                this.ideCarreiraField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_04_00")]
    public class eSocialEvtTabCarreiraInfoCarreiraInclusao
    {
        private TIdeCarreira ideCarreiraField;

        private TDadosCarreira dadosCarreiraField;

        public eSocialEvtTabCarreiraInfoCarreiraInclusao()
        {
        }

        public TIdeCarreira ideCarreira
        {
            get
            {
                return this.ideCarreiraField;
            }
            set
            {
                this.ideCarreiraField = value;
            }
        }

        public TDadosCarreira dadosCarreira
        {
            get
            {
                return this.dadosCarreiraField;
            }
            set
            {
                this.dadosCarreiraField = value;
            }
        }
    }
}
