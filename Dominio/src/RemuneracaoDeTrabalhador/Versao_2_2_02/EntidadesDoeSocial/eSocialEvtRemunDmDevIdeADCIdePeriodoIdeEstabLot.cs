namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtRemun/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtRemunDmDevIdeADCIdePeriodoIdeEstabLot
    {

        private sbyte tpInscField;

        private string nrInscField;

        private string codLotacaoField;

        private System.Collections.Generic.List<eSocialEvtRemunDmDevIdeADCIdePeriodoIdeEstabLotRemunPerAnt> remunPerAntField;

        public sbyte tpInsc
        {
            get
            {
                return this.tpInscField;
            }
            set
            {
                this.tpInscField = value;
            }
        }

        public string nrInsc
        {
            get
            {
                return this.nrInscField;
            }
            set
            {
                this.nrInscField = value;
            }
        }

        public string codLotacao
        {
            get
            {
                return this.codLotacaoField;
            }
            set
            {
                this.codLotacaoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("remunPerAnt")]
        public System.Collections.Generic.List<eSocialEvtRemunDmDevIdeADCIdePeriodoIdeEstabLotRemunPerAnt> remunPerAnt
        {
            get
            {
                return this.remunPerAntField;
            }
            set
            {
                this.remunPerAntField = value;
            }
        }
    }
}
