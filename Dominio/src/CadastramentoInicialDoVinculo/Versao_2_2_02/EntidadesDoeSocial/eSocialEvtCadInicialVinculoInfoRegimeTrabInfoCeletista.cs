namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletista
    {

        private System.DateTime dtAdmField;

        private sbyte tpAdmissaoField;

        private sbyte indAdmissaoField;

        private sbyte tpRegJorField;

        private sbyte natAtividadeField;

        private sbyte dtBaseField;

        private string cnpjSindCategProfField;

        private TFgts fGTSField;

        private eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaTrabTemporario trabTemporarioField;

        private eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaAprend aprendField;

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

        public sbyte tpAdmissao
        {
            get
            {
                return this.tpAdmissaoField;
            }
            set
            {
                this.tpAdmissaoField = value;
            }
        }

        public sbyte indAdmissao
        {
            get
            {
                return this.indAdmissaoField;
            }
            set
            {
                this.indAdmissaoField = value;
            }
        }

        public sbyte tpRegJor
        {
            get
            {
                return this.tpRegJorField;
            }
            set
            {
                this.tpRegJorField = value;
            }
        }

        public sbyte natAtividade
        {
            get
            {
                return this.natAtividadeField;
            }
            set
            {
                this.natAtividadeField = value;
            }
        }

        public sbyte dtBase
        {
            get
            {
                return this.dtBaseField;
            }
            set
            {
                this.dtBaseField = value;
            }
        }

        public string cnpjSindCategProf
        {
            get
            {
                return this.cnpjSindCategProfField;
            }
            set
            {
                this.cnpjSindCategProfField = value;
            }
        }

        public TFgts FGTS
        {
            get
            {
                return this.fGTSField;
            }
            set
            {
                this.fGTSField = value;
            }
        }

        public eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaTrabTemporario trabTemporario
        {
            get
            {
                return this.trabTemporarioField;
            }
            set
            {
                this.trabTemporarioField = value;
            }
        }

        public eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaAprend aprend
        {
            get
            {
                return this.aprendField;
            }
            set
            {
                this.aprendField = value;
            }
        }
    }
}
