using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Funcoes.Versao_2_4.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabFuncao/v02_04_00"), XmlRoot(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabFuncao/v02_04_00", IsNullable = true)]
    public class TDadosFuncao
    {
        private string dscFuncaoField;
        private string codCBOField;

        /// <remarks/>
        public string dscFuncao
        {
            get
            {
                return this.dscFuncaoField;
            }
            set
            {
                this.dscFuncaoField = value;
            }
        }

        /// <remarks/>
        public string codCBO
        {
            get
            {
                return this.codCBOField;
            }
            set
            {
                this.codCBOField = value;
            }
        }
    }
}
