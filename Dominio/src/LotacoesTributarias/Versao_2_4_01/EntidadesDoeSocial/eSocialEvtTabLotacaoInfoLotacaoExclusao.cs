using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.LotacoesTributarias.Versao_2_4_01.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabLotacao/v02_04_01")]
    public class eSocialEvtTabLotacaoInfoLotacaoExclusao
    {
        private TIdeLotacao ideLotacaoField;

        /// <remarks/>
        public TIdeLotacao ideLotacao
        {
            get
            {
                return this.ideLotacaoField;
            }
            set
            {
                this.ideLotacaoField = value;
            }
        }
    }
}
