namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eSocialEvtCadInicialTrabalhador
    {

        private string cpfTrabField;

        private string nisTrabField;

        private string nmTrabField;

        private string sexoField;

        private sbyte racaCorField;

        private sbyte estCivField;

        private bool estCivFieldSpecified;

        private string grauInstrField;

        private eSocialEvtCadInicialTrabalhadorNascimento nascimentoField;

        private eSocialEvtCadInicialTrabalhadorDocumentos documentosField;

        private eSocialEvtCadInicialTrabalhadorEndereco enderecoField;

        private TTrabEstrang trabEstrangeiroField;

        private eSocialEvtCadInicialTrabalhadorInfoDeficiencia infoDeficienciaField;

        private System.Collections.Generic.List<TDependente> dependenteField;

        private eSocialEvtCadInicialTrabalhadorAposentadoria aposentadoriaField;

        private TContato contatoField;

        public eSocialEvtCadInicialTrabalhador()
        {
            this.dependenteField = new System.Collections.Generic.List<TDependente>();
        }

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

        public string nisTrab
        {
            get
            {
                return this.nisTrabField;
            }
            set
            {
                this.nisTrabField = value;
            }
        }

        public string nmTrab
        {
            get
            {
                return this.nmTrabField;
            }
            set
            {
                this.nmTrabField = value;
            }
        }

        public string sexo
        {
            get
            {
                return this.sexoField;
            }
            set
            {
                this.sexoField = value;
            }
        }

        public sbyte racaCor
        {
            get
            {
                return this.racaCorField;
            }
            set
            {
                this.racaCorField = value;
            }
        }

        public sbyte estCiv
        {
            get
            {
                return this.estCivField;
            }
            set
            {
                this.estCivField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool estCivSpecified
        {
            get
            {
                return this.estCivFieldSpecified;
            }
            set
            {
                this.estCivFieldSpecified = value;
            }
        }

        public string grauInstr
        {
            get
            {
                return this.grauInstrField;
            }
            set
            {
                this.grauInstrField = value;
            }
        }

        public eSocialEvtCadInicialTrabalhadorNascimento nascimento
        {
            get
            {
                return this.nascimentoField;
            }
            set
            {
                this.nascimentoField = value;
            }
        }

        public eSocialEvtCadInicialTrabalhadorDocumentos documentos
        {
            get
            {
                return this.documentosField;
            }
            set
            {
                this.documentosField = value;
            }
        }

        public eSocialEvtCadInicialTrabalhadorEndereco endereco
        {
            get
            {
                return this.enderecoField;
            }
            set
            {
                this.enderecoField = value;
            }
        }

        public TTrabEstrang trabEstrangeiro
        {
            get
            {
                return this.trabEstrangeiroField;
            }
            set
            {
                this.trabEstrangeiroField = value;
            }
        }

        public eSocialEvtCadInicialTrabalhadorInfoDeficiencia infoDeficiencia
        {
            get
            {
                return this.infoDeficienciaField;
            }
            set
            {
                this.infoDeficienciaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("dependente")]
        public System.Collections.Generic.List<TDependente> dependente
        {
            get
            {
                return this.dependenteField;
            }
            set
            {
                this.dependenteField = value;
            }
        }

        public eSocialEvtCadInicialTrabalhadorAposentadoria aposentadoria
        {
            get
            {
                return this.aposentadoriaField;
            }
            set
            {
                this.aposentadoriaField = value;
            }
        }

        public TContato contato
        {
            get
            {
                return this.contatoField;
            }
            set
            {
                this.contatoField = value;
            }
        }
    }
}
