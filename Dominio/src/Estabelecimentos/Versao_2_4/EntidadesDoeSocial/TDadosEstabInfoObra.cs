using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Estabelecimentos.Versao_2_4.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_00")]
    public class TDadosEstabInfoObra
    {
        private sbyte indSubstPatrObraField;

        public sbyte indSubstPatrObra
        {
            get { return this.indSubstPatrObraField; }
            set { this.indSubstPatrObraField = value; }
        }
    }
}
