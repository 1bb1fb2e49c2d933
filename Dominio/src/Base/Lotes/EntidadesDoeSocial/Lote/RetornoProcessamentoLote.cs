/*
 * eSocial's answer to the query of a lot's processing (public eSocial lot layout,
 * retornoProcessamento v1_3_0). Each evento carries, inside retornoEvento, the event's own return
 * <eSocial> element (see RetornoEvento), which is read again from its OuterXml.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Dominio.Base.Lotes.EntidadesDoeSocial.Lote
{
    [Serializable]
    [XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class RetornoProcessamentoLote
    {
        public RetornoProcessamentoLote()
        {
            this.retornoProcessamentoLoteEventos = new eSocialRetornoProcessamentoLoteEventos();
        }

        public eSocialRetornoProcessamentoLoteEventos retornoProcessamentoLoteEventos { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class eSocialRetornoProcessamentoLoteEventos
    {
        public eSocialRetornoProcessamentoLoteEventos()
        {
            this.ideEmpregador = new TIdeRetornoProcessamento();
            this.ideTransmissor = new TIdeRetornoProcessamento();
            this.status = new TStatusRetornoProcessamento();
            this.dadosRecepcaoLote = new TDadosRecepcaoRetornoProcessamento();
            this.dadosProcessamentoLote = new TDadosProcessamentoLote();
            this.retornoEventos = new TRetornoEventosDoLote();
        }

        public TIdeRetornoProcessamento ideEmpregador { get; set; }

        public TIdeRetornoProcessamento ideTransmissor { get; set; }

        public TStatusRetornoProcessamento status { get; set; }

        public TDadosRecepcaoRetornoProcessamento dadosRecepcaoLote { get; set; }

        public TDadosProcessamentoLote dadosProcessamentoLote { get; set; }

        public TRetornoEventosDoLote retornoEventos { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TIdeRetornoProcessamento
    {
        public sbyte tpInsc { get; set; }

        public string nrInsc { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TStatusRetornoProcessamento
    {
        public TStatusRetornoProcessamento()
        {
            this.ocorrencias = new List<TOcorrenciaRetornoProcessamento>();
        }

        public int cdResposta { get; set; }

        public string descResposta { get; set; }

        public int tempoEstimadoConclusao { get; set; }

        [XmlArray("ocorrencias")]
        [XmlArrayItem("ocorrencia")]
        public List<TOcorrenciaRetornoProcessamento> ocorrencias { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TOcorrenciaRetornoProcessamento
    {
        public int codigo { get; set; }

        public string descricao { get; set; }

        public int tipo { get; set; }

        public string localizacao { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TDadosRecepcaoRetornoProcessamento
    {
        public DateTime dhRecepcao { get; set; }

        public string versaoAplicativoRecepcao { get; set; }

        public string protocoloEnvio { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TDadosProcessamentoLote
    {
        public string versaoAplicativoProcessamentoLote { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TRetornoEventosDoLote
    {
        public TRetornoEventosDoLote()
        {
            this.evento = new List<TEventoRetornoProcessamento>();
        }

        [XmlElement("evento")]
        public List<TEventoRetornoProcessamento> evento { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TEventoRetornoProcessamento
    {
        public TEventoRetornoProcessamento()
        {
            this.retornoEvento = new TRetornoEventoDoLote();
        }

        public TRetornoEventoDoLote retornoEvento { get; set; }

        [XmlAttribute]
        public string Id { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TRetornoEventoDoLote
    {
        [XmlAnyElement]
        public XmlElement Any { get; set; }

        /// <summary> The event's return element (<eSocial> of retornoEvento). </summary>
        [XmlIgnore]
        public string OuterXml
        {
            get { return this.Any == null ? null : this.Any.OuterXml; }
        }
    }
}
