/*
 * eSocial's answer to the sending of a lot (public eSocial lot layout, retornoEnvio v1_1_0).
 * ideEmpregador stays null when the answer has none: the log reads it as "the lot was received".
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dominio.Base.Lotes.EntidadesDoeSocial
{
    [Serializable]
    [XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoEnvio/v1_1_0", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoEnvio/v1_1_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class RetornoEnvioLoteEventos
    {
        public RetornoEnvioLoteEventos()
        {
            this.retornoEnvioLoteEventos = new eSocialRetornoEnvioLoteEventos();
        }

        public eSocialRetornoEnvioLoteEventos retornoEnvioLoteEventos { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoEnvio/v1_1_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class eSocialRetornoEnvioLoteEventos
    {
        public eSocialRetornoEnvioLoteEventos()
        {
            this.ideTransmissor = new TIdeRetornoEnvio();
            this.status = new TStatusRetornoEnvio();
            this.dadosRecepcaoLote = new TDadosRecepcaoRetornoEnvio();
        }

        public TIdeRetornoEnvio ideEmpregador { get; set; }

        public TIdeRetornoEnvio ideTransmissor { get; set; }

        public TStatusRetornoEnvio status { get; set; }

        public TDadosRecepcaoRetornoEnvio dadosRecepcaoLote { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoEnvio/v1_1_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TIdeRetornoEnvio
    {
        public sbyte tpInsc { get; set; }

        public string nrInsc { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoEnvio/v1_1_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TStatusRetornoEnvio
    {
        public TStatusRetornoEnvio()
        {
            this.ocorrencias = new List<TOcorrenciaRetornoEnvio>();
        }

        public int cdResposta { get; set; }

        public string descResposta { get; set; }

        [XmlArray("ocorrencias")]
        [XmlArrayItem("ocorrencia")]
        public List<TOcorrenciaRetornoEnvio> ocorrencias { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoEnvio/v1_1_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TOcorrenciaRetornoEnvio
    {
        public int codigo { get; set; }

        public string descricao { get; set; }

        public int tipo { get; set; }

        public string localizacao { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoEnvio/v1_1_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TDadosRecepcaoRetornoEnvio
    {
        public DateTime? dhRecepcao { get; set; }

        public string versaoAplicativoRecepcao { get; set; }

        public string protocoloEnvio { get; set; }
    }
}
