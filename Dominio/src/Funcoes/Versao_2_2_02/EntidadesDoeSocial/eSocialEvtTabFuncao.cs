using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Funcoes.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabFuncao/v02_02_02")]
    public class eSocialEvtTabFuncao
    {
        private TIdeCadastro ideEventoField;
        private TEmpregador ideEmpregadorField;
        private eSocialEvtTabFuncaoInfoFuncao infoFuncaoField;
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
        public TEmpregador ideEmpregador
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
        public eSocialEvtTabFuncaoInfoFuncao infoFuncao
        {
            get
            {
                return this.infoFuncaoField;
            }
            set
            {
                this.infoFuncaoField = value;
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
