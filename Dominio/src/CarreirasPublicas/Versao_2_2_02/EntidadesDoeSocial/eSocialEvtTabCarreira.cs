using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.CarreirasPublicas.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabCarreira/v02_02_02")]
    public class eSocialEvtTabCarreira
    {
        private TIdeCadastro ideEventoField;
        private TEmprPJ ideEmpregadorField;
        private eSocialEvtTabCarreiraInfoCarreira infoCarreiraField;
        private string idField;

        /// <remarks/>
        public TIdeCadastro ideEvento
        {
            get
            {
                return this.ideEventoField;
            }
            set
            {
                this.ideEventoField = value;
            }
        }

        /// <remarks/>
        public TEmprPJ ideEmpregador
        {
            get
            {
                return this.ideEmpregadorField;
            }
            set
            {
                this.ideEmpregadorField = value;
            }
        }

        /// <remarks/>
        public eSocialEvtTabCarreiraInfoCarreira infoCarreira
        {
            get
            {
                return this.infoCarreiraField;
            }
            set
            {
                this.infoCarreiraField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "ID")]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
}
