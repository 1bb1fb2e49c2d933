using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Estabelecimentos.Versao_2_4_01.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_01")]
    [XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_01", IsNullable = true)]
    public class TIdeEstab
    {
        private sbyte tpInscField;
        private string nrInscField;
        private string iniValidField;
        private string fimValidField;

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

        public string iniValid
        {
            get { return this.iniValidField; }
            set { this.iniValidField = value; }
        }

        public string fimValid
        {
            get { return this.fimValidField; }
            set { this.fimValidField = value; }
        }
    }
}
