using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Estabelecimentos.Versao_2_2_02.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_02_02")]
    public class TDadosEstabInfoTrabInfoApr
    {
        private sbyte contAprField;
        private string nrProcJudField;
        private string contEntEdField;
        private List<TDadosEstabInfoTrabInfoAprInfoEntEduc> infoEntEducField;

        public sbyte contApr
        {
            get { return this.contAprField; }
            set { this.contAprField = value; }
        }

        public string nrProcJud
        {
            get { return this.nrProcJudField; }
            set { this.nrProcJudField = value; }
        }

        public string contEntEd
        {
            get { return this.contEntEdField; }
            set { this.contEntEdField = value; }
        }

        [XmlElement("infoEntEduc")]
        public List<TDadosEstabInfoTrabInfoAprInfoEntEduc> infoEntEduc
        {
            get { return this.infoEntEducField; }
            set { this.infoEntEducField = value; }
        }
    }
}
