using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.ProcessosAdministrativos.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_02_02")]
    public class TDadosProcInfoSusp
    {
        private string codSuspField;
        private string indSuspField;
        private DateTime dtDecisaoField;
        private string indDepositoField;

        /// <remarks/>
        [XmlElement(DataType = "integer")]
        public string codSusp
        {
            get
            {
                return this.codSuspField;
            }
            set
            {
                this.codSuspField = value;
            }
        }

        /// <remarks/>
        public string indSusp
        {
            get
            {
                return this.indSuspField;
            }
            set
            {
                this.indSuspField = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "date")]
        public DateTime dtDecisao
        {
            get
            {
                return this.dtDecisaoField;
            }
            set
            {
                this.dtDecisaoField = value;
            }
        }

        /// <remarks/>
        public string indDeposito
        {
            get
            {
                return this.indDepositoField;
            }
            set
            {
                this.indDepositoField = value;
            }
        }
    }
}
