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
    public class TDadosEstabInfoTrabInfoPCD
    {
        private sbyte contPCDField;
        private string nrProcJudField;

        public sbyte contPCD
        {
            get { return this.contPCDField; }
            set { this.contPCDField = value; }
        }

        public string nrProcJud
        {
            get { return this.nrProcJudField; }
            set { this.nrProcJudField = value; }
        }
    }
}
