using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Funcoes.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabFuncao/v02_04_01")]
    public class eSocialEvtTabFuncaoInfoFuncaoExclusao
    {
        private TIdeFuncao ideFuncaoField;

        /// <remarks/>
        public TIdeFuncao ideFuncao
        {
            get
            {
                return this.ideFuncaoField;
            }
            set
            {
                this.ideFuncaoField = value;
            }
        }
    }
}
