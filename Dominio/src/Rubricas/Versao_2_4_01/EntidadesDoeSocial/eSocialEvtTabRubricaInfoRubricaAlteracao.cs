namespace Dominio.Rubricas.Versao_2_4_01.EntidadesDoeSocial
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTabRubricaInfoRubricaAlteracao
    {

        private TIdeRubrica ideRubricaField;

        private TDadosRubrica dadosRubricaField;

        private TPeriodoValidade novaValidadeField;

        public eSocialEvtTabRubricaInfoRubricaAlteracao()
        {
            this.novaValidadeField = new TPeriodoValidade();
            this.dadosRubricaField = new TDadosRubrica();
            this.ideRubricaField = new TIdeRubrica();
        }

        /// <remarks/>
        public TIdeRubrica ideRubrica
        {
            get
            {
                return this.ideRubricaField;
            }
            set
            {
                this.ideRubricaField = value;
            }
        }

        /// <remarks/>
        public TDadosRubrica dadosRubrica
        {
            get
            {
                return this.dadosRubricaField;
            }
            set
            {
                this.dadosRubricaField = value;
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
