using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Rubricas.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_02_02")]
    public class eSocialEvtTabRubrica
    {

        private TIdeCadastro ideEventoField;

        private TEmpregador ideEmpregadorField;

        private eSocialEvtTabRubricaInfoRubrica infoRubricaField;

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
        public eSocialEvtTabRubricaInfoRubrica infoRubrica
        {
            get
            {
                return this.infoRubricaField;
            }
            set
            {
                this.infoRubricaField = value;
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
