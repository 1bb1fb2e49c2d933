using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Horarios.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabHorTur/v02_02_02")]
    public class eSocialEvtTabHorTurInfoHorContratualInclusao
    {
        private TIdeHorContratual ideHorContratualField;
        private TDadosHorContratual dadosHorContratualField;

        /// <remarks/>
        public TIdeHorContratual ideHorContratual
        {
            get
            {
                return this.ideHorContratualField;
            }
            set
            {
                this.ideHorContratualField = value;
            }
        }

        /// <remarks/>
        public TDadosHorContratual dadosHorContratual
        {
            get
            {
                return this.dadosHorContratualField;
            }
            set
            {
                this.dadosHorContratualField = value;
            }
        }
    }
}
