namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVInicioTrabalhador
    {

        private string cpfTrabField;

        private string nisTrabField;

        private string nmTrabField;

        private string sexoField;

        private sbyte racaCorField;

        private sbyte estCivField;

        private bool estCivFieldSpecified;

        private string grauInstrField;

        private eSocialEvtTSVInicioTrabalhadorNascimento nascimentoField;

        private eSocialEvtTSVInicioTrabalhadorDocumentos documentosField;

        private eSocialEvtTSVInicioTrabalhadorEndereco enderecoField;

        private TTrabEstrang trabEstrangeiroField;

        private eSocialEvtTSVInicioTrabalhadorInfoDeficiencia infoDeficienciaField;

        private System.Collections.Generic.List<TDependente> dependenteField;

        private TContato contatoField;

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

        public eSocialEvtTSVInicioTrabalhadorNascimento nascimento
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

        public eSocialEvtTSVInicioTrabalhadorDocumentos documentos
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

        public eSocialEvtTSVInicioTrabalhadorEndereco endereco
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

        public eSocialEvtTSVInicioTrabalhadorInfoDeficiencia infoDeficiencia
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
