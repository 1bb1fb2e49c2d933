using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.ProcessosAdministrativos.Versao_2_2_02.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_02_02")]
    public class eSocialEvtTabProcessoInfoProcessoExclusao
    {
        private TIdeProcesso ideProcessoField;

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
    }
}
