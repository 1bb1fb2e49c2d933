/*
 * The processing return of one event (public eSocial layout evt/retornoEvento v1_2_0), found inside
 * the lot processing return. Its signature is not read.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Base.Lotes.EntidadesDoeSocial.Evento
{
    [Serializable]
    [XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/evt/retornoEvento/v1_2_0", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/retornoEvento/v1_2_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class RetornoEvento
    {
        public RetornoEvento()
        {
            this.retornoEvento = new eSocialRetornoEvento();
        }

        public eSocialRetornoEvento retornoEvento { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/retornoEvento/v1_2_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class eSocialRetornoEvento
    {
        public eSocialRetornoEvento()
        {
            this.ideEmpregador = new TIdeRetornoEvento();
            this.recepcao = new TRecepcaoRetornoEvento();
            this.processamento = new TProcessamentoRetornoEvento();
            this.recibo = new TReciboRetornoEvento();
        }

        public TIdeRetornoEvento ideEmpregador { get; set; }

        public TRecepcaoRetornoEvento recepcao { get; set; }

        public TProcessamentoRetornoEvento processamento { get; set; }

        public TReciboRetornoEvento recibo { get; set; }

        [XmlAttribute]
        public string Id { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/retornoEvento/v1_2_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TIdeRetornoEvento
    {
        public sbyte tpInsc { get; set; }

        public string nrInsc { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/retornoEvento/v1_2_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TRecepcaoRetornoEvento
    {
        public int tpAmb { get; set; }

        public DateTime dhRecepcao { get; set; }

        public string versaoAppRecepcao { get; set; }

        public string protocoloEnvioLote { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/retornoEvento/v1_2_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TProcessamentoRetornoEvento
    {
        public TProcessamentoRetornoEvento()
        {
            this.ocorrencias = new List<TOcorrenciaRetornoEvento>();
        }

        public int cdResposta { get; set; }

        public string descResposta { get; set; }

        public string versaoAppProcessamento { get; set; }

        public DateTime dhProcessamento { get; set; }

        [XmlArray("ocorrencias")]
        [XmlArrayItem("ocorrencia")]
        public List<TOcorrenciaRetornoEvento> ocorrencias { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/retornoEvento/v1_2_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TOcorrenciaRetornoEvento
    {
        public int tipo { get; set; }

        public int codigo { get; set; }

        public string descricao { get; set; }

        public string localizacao { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/evt/retornoEvento/v1_2_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TReciboRetornoEvento
    {
        public string nrRecibo { get; set; }

        public string hash { get; set; }
    }
}
