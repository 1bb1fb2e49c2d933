using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Estabelecimentos.Versao_2_2_02.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_02_02")]
    [XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_02_02", IsNullable = true)]
    public class TEmpregador
    {
        private sbyte tpInscField;
        private string nrInscField;

        public sbyte tpInsc
        {
            get { return this.tpInscField; }
            set { this.tpInscField = value; }
        }

        public string nrInsc
        {
            get { return this.nrInscField; }
            set { this.nrInscField = value; }
        }
    }
}
