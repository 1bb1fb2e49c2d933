using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.ProcessosAdministrativos.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_04_01")]
    public class eSocialEvtTabProcessoInfoProcessoAlteracao
    {
        private TIdeProcesso ideProcessoField;
        private TDadosProc dadosProcField;
        private TPeriodoValidade novaValidadeField;

        /// <remarks/>
        public TIdeProcesso ideProcesso
        {
            get
            {
                return this.ideProcessoField;
            }
            set
            {
                this.ideProcessoField = value;
            }
        }

        /// <remarks/>
        public TDadosProc dadosProc
        {
            get
            {
                return this.dadosProcField;
            }
            set
            {
                this.dadosProcField = value;
            }
        }

        /// <remarks/>
        public TPeriodoValidade novaValidade
        {
            get
            {
                return this.novaValidadeField;
            }
            set
            {
                this.novaValidadeField = value;
            }
        }
    }
}
