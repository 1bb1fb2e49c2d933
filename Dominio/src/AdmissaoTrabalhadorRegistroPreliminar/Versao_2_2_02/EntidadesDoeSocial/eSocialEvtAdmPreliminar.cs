namespace Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.EntidadesDoeSocial
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmPrelim/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtAdmPrelim
    {

        private TIdeCadastro ideEventoField;

        private TEmpregador ideEmpregadorField;

        private eSocialEvtAdmPrelimInfoRegPrelim infoRegPrelimField;

        private string idField;

        public eSocialEvtAdmPrelim()
        {
            this.infoRegPrelimField = new eSocialEvtAdmPrelimInfoRegPrelim();
            this.ideEmpregadorField = new TEmpregador();
            this.ideEventoField = new TIdeCadastro();
        }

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

        public eSocialEvtAdmPrelimInfoRegPrelim infoRegPrelim
        {
            get
            {
                return this.infoRegPrelimField;
            }
            set
            {
                this.infoRegPrelimField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmPrelim/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmPrelim/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TIdeCadastro
    {

        private sbyte tpAmbField;

        private sbyte procEmiField;

        private string verProcField;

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmPrelim/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmPrelim/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TEmpregador
    {

        private sbyte tpInscField;

        private string nrInscField;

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmPrelim/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtAdmPrelimInfoRegPrelim
    {

        private string cpfTrabField;

        private System.DateTime dtNasctoField;

        private System.DateTime dtAdmField;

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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtNascto
        {
            get
            {
                return this.dtNasctoField;
            }
            set
            {
                this.dtNasctoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtAdm
        {
            get
            {
                return this.dtAdmField;
            }
            set
            {
                this.dtAdmField = value;
            }
        }
    }
}
