using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Estabelecimentos.Versao_2_2_02.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_02_02")]
    public class eSocialEvtTabEstabInfoEstabAlteracao
    {
        private TIdeEstab ideEstabField;
        private TDadosEstab dadosEstabField;
        private TPeriodoValidade novaValidadeField;

        public TIdeEstab ideEstab
        {
            get { return this.ideEstabField; }
            set { this.ideEstabField = value; }
        }

        public TDadosEstab dadosEstab
        {
            get { return this.dadosEstabField; }
            set { this.dadosEstabField = value; }
        }

        public TPeriodoValidade novaValidade
        {
            get { return this.novaValidadeField; }
            set { this.novaValidadeField = value; }
        }
    }
}
