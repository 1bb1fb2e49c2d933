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
    public class eSocialEvtTabEstab
    {
        private TIdeCadastro ideEventoField;
        private TEmpregador ideEmpregadorField;
        private eSocialEvtTabEstabInfoEstab infoEstabField;
        private string idField;

        public TIdeCadastro ideEvento
        {
            get { return this.ideEventoField; }
            set { this.ideEventoField = value; }
        }

        public TEmpregador ideEmpregador
        {
            get { return this.ideEmpregadorField; }
            set { this.ideEmpregadorField = value; }
        }

        public eSocialEvtTabEstabInfoEstab infoEstab
        {
            get { return this.infoEstabField; }
            set { this.infoEstabField = value; }
        }

        [XmlAttribute(DataType = "ID")]
        public string Id
        {
            get { return this.idField; }
            set { this.idField = value; }
        }
    }
}
