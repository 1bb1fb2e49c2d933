namespace Dominio.Estabelecimentos.Versao_2_4_01.EntidadesDoeSocial
{
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_01", IsNullable = true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.esocial.gov.br/schema/evt/evtTabEstab/v02_04_01")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TDadosEstab
    {
        public TDadosEstab()
        {
            this.infoTrabField = new TDadosEstabInfoTrab();
            this.infoObraField = new TDadosEstabInfoObra();
            this.infoCaepfField = new TDadosEstabInfoCaepf();
            this.aliqGilratField = new TDadosEstabAliqGilrat();
        }

        private string cnaePrepField;

        private TDadosEstabAliqGilrat aliqGilratField;

        private TDadosEstabInfoCaepf infoCaepfField;

        private TDadosEstabInfoObra infoObraField;

        private TDadosEstabInfoTrab infoTrabField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string cnaePrep
        {
            get
            {
                return this.cnaePrepField;
            }
            set
            {
                this.cnaePrepField = value;
            }
        }

        public TDadosEstabAliqGilrat aliqGilrat
        {
            get
            {
                return this.aliqGilratField;
            }
            set
            {
                this.aliqGilratField = value;
            }
        }

        public TDadosEstabInfoCaepf infoCaepf
        {
            get
            {
                return this.infoCaepfField;
            }
            set
            {
                this.infoCaepfField = value;
            }
        }

        public TDadosEstabInfoObra infoObra
        {
            get
            {
                return this.infoObraField;
            }
            set
            {
                this.infoObraField = value;
            }
        }

        public TDadosEstabInfoTrab infoTrab
        {
            get
            {
                return this.infoTrabField;
            }
            set
            {
                this.infoTrabField = value;
            }
        }
    }
}
