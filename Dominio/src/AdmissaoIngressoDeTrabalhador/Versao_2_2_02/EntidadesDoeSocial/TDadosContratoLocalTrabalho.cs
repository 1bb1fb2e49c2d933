namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtAdmissao/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TDadosContratoLocalTrabalho
    {

        private TLocalTrab localTrabGeralField;

        private TEnderecoBrasil localTrabDomField;

        public TLocalTrab localTrabGeral
        {
            get
            {
                return this.localTrabGeralField;
            }
            set
            {
                this.localTrabGeralField = value;
            }
        }

        public TEnderecoBrasil localTrabDom
        {
            get
            {
                return this.localTrabDomField;
            }
            set
            {
                this.localTrabDomField = value;
            }
        }
    }
}
