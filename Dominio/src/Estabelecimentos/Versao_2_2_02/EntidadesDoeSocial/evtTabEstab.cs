using Dominio.Base.Atributos;
using Dominio.Base.Eventos.Entidades;
using System.Xml.Serialization;

namespace Dominio.Estabelecimentos.Versao_2_2_02.EntidadesDoeSocial
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_02_02", IsNullable = false, ElementName = "eSocial")]
    [System.SerializableAttribute()]
    [ValidacaoXml(new string[] { "Dominio.Versao_2_2_02.Estabelecimentos.Schemas.evtTabEstab.xsd" })]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EventoDoeSocialDeEstabelecimento : EventoDoeSocial
    {
        public EventoDoeSocialDeEstabelecimento()
        {
            this.evtTabEstabField = new eSocialEvtTabEstab();
        }

        private eSocialEvtTabEstab evtTabEstabField;

        public eSocialEvtTabEstab evtTabEstab
        {
            get
            {
                return this.evtTabEstabField;
            }
            set
            {
                this.evtTabEstabField = value;
            }
        }
    }
}
namespace Dominio.Estabelecimentos.Versao_2_2_02.EntidadesDoeSocial
{
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_02_02", IsNullable = true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_02_02")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TPeriodoValidade
    {
        private string iniValidField;

        private string fimValidField;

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
}
namespace Dominio.Estabelecimentos.Versao_2_2_02.EntidadesDoeSocial
{
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_02_02", IsNullable = true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_02_02")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TDadosEstab
    {
        public TDadosEstab()
        {
            this.infoTrabField = new TDadosEstabInfoTrab();
            this.infoObraField = new TDadosEstabInfoObra();
            this.infoCaepfField = new TDadosEstabInfoCaepf();
            this.aliqGilratField = new TDadosEstabAliqGilrat();
        }

        private string cnaePrepField;

        private TDadosEstabAliqGilrat aliqGilratField;

        private TDadosEstabInfoCaepf infoCaepfField;

        private TDadosEstabInfoObra infoObraField;

        private TDadosEstabInfoTrab infoTrabField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string cnaePrep
        {
            get
            {
                return this.cnaePrepField;
            }
            set
            {
                this.cnaePrepField = value;
            }
        }

        public TDadosEstabAliqGilrat aliqGilrat
        {
            get
            {
                return this.aliqGilratField;
            }
            set
            {
                this.aliqGilratField = value;
            }
        }

        public TDadosEstabInfoCaepf infoCaepf
        {
            get
            {
                return this.infoCaepfField;
            }
            set
            {
                this.infoCaepfField = value;
            }
        }

        public TDadosEstabInfoObra infoObra
        {
            get
            {
                return this.infoObraField;
            }
            set
            {
                this.infoObraField = value;
            }
        }

        public TDadosEstabInfoTrab infoTrab
        {
            get
            {
                return this.infoTrabField;
            }
            set
            {
                this.infoTrabField = value;
            }
        }
    }
}
