namespace Dominio.Rubricas.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/> 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02", IsNullable=true)]
    public class TDadosRubrica
    {

        private string dscRubrField;

        private string natRubrField;

        private sbyte tpRubrField;

        private string codIncCPField;

        private string codIncIRRFField;

        private string codIncFGTSField;

        private string codIncSINDField;

        private string repDSRField;

        private string rep13Field;

        private string repFeriasField;

        private string repAvisoField;

        private string observacaoField;

        private System.Collections.Generic.List<TDadosRubricaIdeProcessoCP> ideProcessoCPField;

        private System.Collections.Generic.List<TDadosRubricaIdeProcessoIRRF> ideProcessoIRRFField;

        private System.Collections.Generic.List<TDadosRubricaIdeProcessoFGTS> ideProcessoFGTSField;

        private System.Collections.Generic.List<TDadosRubricaIdeProcessoSIND> ideProcessoSINDField;

        public TDadosRubrica()
        {
            this.ideProcessoSINDField = new System.Collections.Generic.List<TDadosRubricaIdeProcessoSIND>();
            this.ideProcessoFGTSField = new System.Collections.Generic.List<TDadosRubricaIdeProcessoFGTS>();
            this.ideProcessoIRRFField = new System.Collections.Generic.List<TDadosRubricaIdeProcessoIRRF>();
            this.ideProcessoCPField = new System.Collections.Generic.List<TDadosRubricaIdeProcessoCP>();
        }

        /// <remarks/>
        public string dscRubr
        {
            get
            {
                return this.dscRubrField;
            }
            set
            {
                this.dscRubrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string natRubr
        {
            get
            {
                return this.natRubrField;
            }
            set
            {
                this.natRubrField = value;
            }
        }

        /// <remarks/>
        public sbyte tpRubr
        {
            get
            {
                return this.tpRubrField;
            }
            set
            {
                this.tpRubrField = value;
            }
        }

        /// <remarks/>
        public string codIncCP
        {
            get
            {
                return this.codIncCPField;
            }
            set
            {
                this.codIncCPField = value;
            }
        }

        /// <remarks/>
        public string codIncIRRF
        {
            get
            {
                return this.codIncIRRFField;
            }
            set
            {
                this.codIncIRRFField = value;
            }
        }

        /// <remarks/>
        public string codIncFGTS
        {
            get
            {
                return this.codIncFGTSField;
            }
            set
            {
                this.codIncFGTSField = value;
            }
        }

        /// <remarks/>
        public string codIncSIND
        {
            get
            {
                return this.codIncSINDField;
            }
            set
            {
                this.codIncSINDField = value;
            }
        }

        /// <remarks/>
        public string repDSR
        {
            get
            {
                return this.repDSRField;
            }
            set
            {
                this.repDSRField = value;
            }
        }

        /// <remarks/>
        public string rep13
        {
            get
            {
                return this.rep13Field;
            }
            set
            {
                this.rep13Field = value;
            }
        }

        /// <remarks/>
        public string repFerias
        {
            get
            {
                return this.repFeriasField;
            }
            set
            {
                this.repFeriasField = value;
            }
        }

        /// <remarks/>
        public string repAviso
        {
            get
            {
                return this.repAvisoField;
            }
            set
            {
                this.repAvisoField = value;
            }
        }

        /// <remarks/>
        public string observacao
        {
            get
            {
                return this.observacaoField;
            }
            set
            {
                this.observacaoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ideProcessoCP")]
        public System.Collections.Generic.List<TDadosRubricaIdeProcessoCP> ideProcessoCP
        {
            get
            {
                return this.ideProcessoCPField;
            }
            set
            {
                this.ideProcessoCPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ideProcessoIRRF")]
        public System.Collections.Generic.List<TDadosRubricaIdeProcessoIRRF> ideProcessoIRRF
        {
            get
            {
                return this.ideProcessoIRRFField;
            }
            set
            {
                this.ideProcessoIRRFField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ideProcessoFGTS")]
        public System.Collections.Generic.List<TDadosRubricaIdeProcessoFGTS> ideProcessoFGTS
        {
            get
            {
                return this.ideProcessoFGTSField;
            }
            set
            {
                this.ideProcessoFGTSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ideProcessoSIND")]
        public System.Collections.Generic.List<TDadosRubricaIdeProcessoSIND> ideProcessoSIND
        {
            get
            {
                return this.ideProcessoSINDField;
            }
            set
            {
                this.ideProcessoSINDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TDadosRubricaIdeProcessoCP
    {

        private sbyte tpProcField;

        private string nrProcField;

        private sbyte extDecisaoField;

        private string codSuspField;

        /// <remarks/>
        public sbyte tpProc
        {
            get
            {
                return this.tpProcField;
            }
            set
            {
                this.tpProcField = value;
            }
        }

        /// <remarks/>
        public string nrProc
        {
            get
            {
                return this.nrProcField;
            }
            set
            {
                this.nrProcField = value;
            }
        }

        /// <remarks/>
        public sbyte extDecisao
        {
            get
            {
                return this.extDecisaoField;
            }
            set
            {
                this.extDecisaoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string codSusp
        {
            get
            {
                return this.codSuspField;
            }
            set
            {
                this.codSuspField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TDadosRubricaIdeProcessoIRRF
    {

        private string nrProcField;

        private string codSuspField;

        /// <remarks/>
        public string nrProc
        {
            get
            {
                return this.nrProcField;
            }
            set
            {
                this.nrProcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string codSusp
        {
            get
            {
                return this.codSuspField;
            }
            set
            {
                this.codSuspField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TDadosRubricaIdeProcessoFGTS
    {

        private string nrProcField;

        private string codSuspField;

        /// <remarks/>
        public string nrProc
        {
            get
            {
                return this.nrProcField;
            }
            set
            {
                this.nrProcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string codSusp
        {
            get
            {
                return this.codSuspField;
            }
            set
            {
                this.codSuspField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TDadosRubricaIdeProcessoSIND
    {

        private string nrProcField;

        private string codSuspField;

        /// <remarks/>
        public string nrProc
        {
            get
            {
                return this.nrProcField;
            }
            set
            {
                this.nrProcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string codSusp
        {
            get
            {
                return this.codSuspField;
            }
            set
            {
                this.codSuspField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02", IsNullable=true)]
    public class TIdeRubrica
    {

        private string codRubrField;

        private string ideTabRubrField;

        private string iniValidField;

        private string fimValidField;

        /// <remarks/>
        public string codRubr
        {
            get
            {
                return this.codRubrField;
            }
            set
            {
                this.codRubrField = value;
            }
        }

        /// <remarks/>
        public string ideTabRubr
        {
            get
            {
                return this.ideTabRubrField;
            }
            set
            {
                this.ideTabRubrField = value;
            }
        }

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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02", IsNullable=true)]
    public class TEmpregador
    {

        private sbyte tpInscField;

        private string nrInscField;

        /// <remarks/>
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

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTabRubricaInfoRubrica
    {

        private object itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alteracao", typeof(eSocialEvtTabRubricaInfoRubricaAlteracao))]
        [System.Xml.Serialization.XmlElementAttribute("exclusao", typeof(eSocialEvtTabRubricaInfoRubricaExclusao))]
        [System.Xml.Serialization.XmlElementAttribute("inclusao", typeof(eSocialEvtTabRubricaInfoRubricaInclusao))]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTabRubricaInfoRubricaAlteracao
    {

        private TIdeRubrica ideRubricaField;

        private TDadosRubrica dadosRubricaField;

        private TPeriodoValidade novaValidadeField;

        public eSocialEvtTabRubricaInfoRubricaAlteracao()
        {
            this.novaValidadeField = new TPeriodoValidade();
            this.dadosRubricaField = new TDadosRubrica();
            this.ideRubricaField = new TIdeRubrica();
        }

        /// <remarks/>
        public TIdeRubrica ideRubrica
        {
            get
            {
                return this.ideRubricaField;
            }
            set
            {
                this.ideRubricaField = value;
            }
        }

        /// <remarks/>
        public TDadosRubrica dadosRubrica
        {
            get
            {
                return this.dadosRubricaField;
            }
            set
            {
                this.dadosRubricaField = value;
            }
        }

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTabRubricaInfoRubricaExclusao
    {

        private TIdeRubrica ideRubricaField;

        public eSocialEvtTabRubricaInfoRubricaExclusao()
        {
            this.ideRubricaField = new TIdeRubrica();
        }

        /// <remarks/>
        public TIdeRubrica ideRubrica
        {
            get
            {
                return this.ideRubricaField;
            }
            set
            {
                this.ideRubricaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTabRubricaInfoRubricaInclusao
    {

        private TIdeRubrica ideRubricaField;

        private TDadosRubrica dadosRubricaField;

        public eSocialEvtTabRubricaInfoRubricaInclusao()
        {
            this.dadosRubricaField = new TDadosRubrica();
            this.ideRubricaField = new TIdeRubrica();
        }

        /// <remarks/>
        public TIdeRubrica ideRubrica
        {
            get
            {
                return this.ideRubricaField;
            }
            set
            {
                this.ideRubricaField = value;
            }
        }

        /// <remarks/>
        public TDadosRubrica dadosRubrica
        {
            get
            {
                return this.dadosRubricaField;
            }
            set
            {
                this.dadosRubricaField = value;
            }
        }
    }
}
