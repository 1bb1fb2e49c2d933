using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Horarios.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabHorTur/v02_04_01")]
    public class eSocialEvtTabHorTur
    {
        private TIdeCadastro ideEventoField;
        private TEmpregador ideEmpregadorField;
        private eSocialEvtTabHorTurInfoHorContratual infoHorContratualField;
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
        public eSocialEvtTabHorTurInfoHorContratual infoHorContratual
        {
            get
            {
                return this.infoHorContratualField;
            }
            set
            {
                this.infoHorContratualField = value;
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
