using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Estabelecimentos.Versao_2_4_01.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_01")]
    public class TDadosEstabAliqGilrat
    {
        private string aliqRatField;
        private decimal fapField;
        private bool fapFieldSpecified;
        private decimal aliqRatAjustField;
        private bool aliqRatAjustFieldSpecified;
        private TDadosEstabAliqGilratProcAdmJudRat procAdmJudRatField;
        private TDadosEstabAliqGilratProcAdmJudFap procAdmJudFapField;

        public string aliqRat
        {
            get { return this.aliqRatField; }
            set { this.aliqRatField = value; }
        }

        public decimal fap
        {
            get { return this.fapField; }
            set { this.fapField = value; }
        }

        [XmlIgnore]
        public bool fapSpecified
        {
            get { return this.fapFieldSpecified; }
            set { this.fapFieldSpecified = value; }
        }

        public decimal aliqRatAjust
        {
            get { return this.aliqRatAjustField; }
            set { this.aliqRatAjustField = value; }
        }

        [XmlIgnore]
        public bool aliqRatAjustSpecified
        {
            get { return this.aliqRatAjustFieldSpecified; }
            set { this.aliqRatAjustFieldSpecified = value; }
        }

        public TDadosEstabAliqGilratProcAdmJudRat procAdmJudRat
        {
            get { return this.procAdmJudRatField; }
            set { this.procAdmJudRatField = value; }
        }

        public TDadosEstabAliqGilratProcAdmJudFap procAdmJudFap
        {
            get { return this.procAdmJudFapField; }
            set { this.procAdmJudFapField = value; }
        }
    }
}
