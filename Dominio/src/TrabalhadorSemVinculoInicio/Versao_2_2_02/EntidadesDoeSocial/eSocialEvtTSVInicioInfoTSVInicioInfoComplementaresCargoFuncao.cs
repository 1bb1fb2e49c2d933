namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresCargoFuncao
    {

        private string codCargoField;

        private string codFuncaoField;

        public string codCargo
        {
            get
            {
                return this.codCargoField;
            }
            set
            {
                this.codCargoField = value;
            }
        }

        public string codFuncao
        {
            get
            {
                return this.codFuncaoField;
            }
            set
            {
                this.codFuncaoField = value;
            }
        }
    }
}
