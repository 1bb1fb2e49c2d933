using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Estabelecimentos.Versao_2_2_02.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_02_02")]
    public class TDadosEstabAliqGilratProcAdmJudFap
    {
        private sbyte tpProcField;
        private string nrProcField;
        private string codSuspField;

        public sbyte tpProc
        {
            get { return this.tpProcField; }
            set { this.tpProcField = value; }
        }

        public string nrProc
        {
            get { return this.nrProcField; }
            set { this.nrProcField = value; }
        }

        [XmlElement(DataType = "integer")]
        public string codSusp
        {
            get { return this.codSuspField; }
            set { this.codSuspField = value; }
        }
    }
}
