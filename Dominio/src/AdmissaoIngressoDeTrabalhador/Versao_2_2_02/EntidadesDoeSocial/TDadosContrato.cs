namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TDadosContrato
    {

        private string codCargoField;

        private string codFuncaoField;

        private string codCategField;

        private string codCarreiraField;

        private System.DateTime dtIngrCarrField;

        private bool dtIngrCarrFieldSpecified;

        private TRemun remuneracaoField;

        private TDadosContratoDuracao duracaoField;

        private TDadosContratoLocalTrabalho localTrabalhoField;

        private TDadosContratoHorContratual horContratualField;

        private System.Collections.Generic.List<TDadosContratoFiliacaoSindical> filiacaoSindicalField;

        private TDadosContratoAlvaraJudicial alvaraJudicialField;

        public string codCargo
        {
            get
            {
                return this.codCargoField;
            }
            set
            {
                this.codCargoField = value;
            }
        }

        public string codFuncao
        {
            get
            {
                return this.codFuncaoField;
            }
            set
            {
                this.codFuncaoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dtIngrCarr
        {
            get
            {
                return this.dtIngrCarrField;
            }
            set
            {
                this.dtIngrCarrField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dtIngrCarrSpecified
        {
            get
            {
                return this.dtIngrCarrFieldSpecified;
            }
            set
            {
                this.dtIngrCarrFieldSpecified = value;
            }
        }

        public TRemun remuneracao
        {
            get
            {
                return this.remuneracaoField;
            }
            set
            {
                this.remuneracaoField = value;
            }
        }

        public TDadosContratoDuracao duracao
        {
            get
            {
                return this.duracaoField;
            }
            set
            {
                this.duracaoField = value;
            }
        }

        public TDadosContratoLocalTrabalho localTrabalho
        {
            get
            {
                return this.localTrabalhoField;
            }
            set
            {
                this.localTrabalhoField = value;
            }
        }

        public TDadosContratoHorContratual horContratual
        {
            get
            {
                return this.horContratualField;
            }
            set
            {
                this.horContratualField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("filiacaoSindical")]
        public System.Collections.Generic.List<TDadosContratoFiliacaoSindical> filiacaoSindical
        {
            get
            {
                return this.filiacaoSindicalField;
            }
            set
            {
                this.filiacaoSindicalField = value;
            }
        }

        public TDadosContratoAlvaraJudicial alvaraJudicial
        {
            get
            {
                return this.alvaraJudicialField;
            }
            set
            {
                this.alvaraJudicialField = value;
            }
        }
    }
}
