using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Estabelecimentos.Versao_2_4.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_00")]
    public class TDadosEstabInfoTrab
    {
        private sbyte regPtField;
        private TDadosEstabInfoTrabInfoApr infoAprField;
        private TDadosEstabInfoTrabInfoPCD infoPCDField;

        public sbyte regPt
        {
            get { return this.regPtField; }
            set { this.regPtField = value; }
        }

        public TDadosEstabInfoTrabInfoApr infoApr
        {
            get { return this.infoAprField; }
            set { this.infoAprField = value; }
        }

        public TDadosEstabInfoTrabInfoPCD infoPCD
        {
            get { return this.infoPCDField; }
            set { this.infoPCDField = value; }
        }
    }
}
