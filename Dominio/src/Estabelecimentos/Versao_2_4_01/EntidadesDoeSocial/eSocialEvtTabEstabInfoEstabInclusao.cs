namespace Dominio.Estabelecimentos.Versao_2_4_01.EntidadesDoeSocial {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_01")]
    public class eSocialEvtTabEstabInfoEstabInclusao {
        
        private TIdeEstab ideEstabField;
        
        private TDadosEstab dadosEstabField;
        
        /// <remarks/>
        public TIdeEstab ideEstab {
            get {
                return this.ideEstabField;
            }
            set {
                this.ideEstabField = value;
            }
        }
        
        /// <remarks/>
        public TDadosEstab dadosEstab {
            get {
                return this.dadosEstabField;
            }
            set {
                this.dadosEstabField = value;
            }
        }
    }
}
