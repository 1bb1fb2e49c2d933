using System.Xml.Serialization;

namespace Dominio.Desligamento.Versao_2_2_02.EntidadesDoeSocial
{
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class TSaudeColDetOper
    {
        public string cnpjOper { get; set; }

        public string regANS { get; set; }

        public decimal vrPgTit { get; set; }

        [System.Xml.Serialization.XmlElement("detPlano")]
        public System.Collections.Generic.List<TSaudeColDetOperDetPlano> detPlano { get; set; }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class TSaudeColDetOperDetPlano
    {
        public string cpfDep { get; set; }

        public string nmDep { get; set; }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime dtNascto { get; set; }

        public decimal vlrPgDep { get; set; }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotInfoSimples
    {
        public sbyte indSimples { get; set; }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADC
    {
        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime dtAcConv { get; set; }

        public string tpAcConv { get; set; }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime dtEfAcConv { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool dtEfAcConvSpecified { get; set; }

        public string dsc { get; set; }

        [System.Xml.Serialization.XmlElement("idePeriodo")]
        public System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodo> idePeriodo { get; set; }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodo
    {
        public string perRef { get; set; }

        [System.Xml.Serialization.XmlElement("ideEstabLot")]
        public System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLot> ideEstabLot { get; set; }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLot
    {
        public sbyte tpInsc { get; set; }

        public string nrInsc { get; set; }

        public string codLotacao { get; set; }

        [System.Xml.Serialization.XmlElement("detVerbas")]
        public System.Collections.Generic.List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLotDetVerbas> detVerbas { get; set; }

        public eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLotInfoAgNocivo infoAgNocivo { get; set; }

        public eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLotInfoSimples infoSimples { get; set; }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLotDetVerbas
    {
        public string codRubr { get; set; }

        public string ideTabRubr { get; set; }

        public decimal qtdRubr { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool qtdRubrSpecified { get; set; }

        public decimal fatorRubr { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool fatorRubrSpecified { get; set; }

        public decimal vrUnit { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool vrUnitSpecified { get; set; }

        public decimal vrRubr { get; set; }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLotInfoAgNocivo
    {
        public sbyte grauExp { get; set; }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLotInfoSimples
    {
        public sbyte indSimples { get; set; }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescProcJudTrab
    {
        public sbyte tpTrib { get; set; }

        public string nrProcJud { get; set; }

        [System.Xml.Serialization.XmlElement(DataType = "integer")]
        public string codSusp { get; set; }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    public class eSocialEvtDesligInfoDesligVerbasRescInfoMV
    {
        public sbyte indMV { get; set; }

        [System.Xml.Serialization.XmlElement("remunOutrEmpr")]
        public System.Collections.Generic.List<TRemunOutrasEmpresas> remunOutrEmpr { get; set; }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtDeslig/v02_02_02", IsNullable = true)]
    public class TSaudeCol
    {
        [System.Xml.Serialization.XmlElement("detOper")]
        public System.Collections.Generic.List<TSaudeColDetOper> detOper { get; set; }
    }


}
