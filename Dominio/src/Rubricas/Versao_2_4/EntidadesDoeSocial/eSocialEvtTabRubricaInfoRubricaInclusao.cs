namespace Dominio.Rubricas.Versao_2_4.EntidadesDoeSocial
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabRubrica/v02_04_00")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTabRubricaInfoRubricaInclusao
    {

        private TIdeRubrica ideRubricaField;

        private TDadosRubrica dadosRubricaField;

        public eSocialEvtTabRubricaInfoRubricaInclusao()
        {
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
    }
}
