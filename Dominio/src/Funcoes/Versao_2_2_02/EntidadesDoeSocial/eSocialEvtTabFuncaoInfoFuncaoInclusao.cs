using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Funcoes.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabFuncao/v02_02_02")]
    public class eSocialEvtTabFuncaoInfoFuncaoInclusao
    {
        private TIdeFuncao ideFuncaoField;
        private TDadosFuncao dadosFuncaoField;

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

        /// <remarks/>
        public TDadosFuncao dadosFuncao
        {
            get
            {
                return this.dadosFuncaoField;
            }
            set
            {
                this.dadosFuncaoField = value;
            }
        }
    }
}
