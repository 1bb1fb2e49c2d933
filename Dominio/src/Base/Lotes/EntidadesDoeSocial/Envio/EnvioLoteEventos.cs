/*
 * The lot of events sent to eSocial (public eSocial lot layout, envio v1_1_1). Each evento holds one
 * signed event <eSocial> element.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Dominio.Base.Lotes.EntidadesDoeSocial.Envio
{
    [Serializable]
    [XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/v1_1_1", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/v1_1_1")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class EnvioLoteEventos
    {
        public EnvioLoteEventos()
        {
            this.envioLoteEventos = new eSocialEnvioLoteEventos();
        }

        public eSocialEnvioLoteEventos envioLoteEventos { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/v1_1_1")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class eSocialEnvioLoteEventos
    {
        public eSocialEnvioLoteEventos()
        {
            this.ideEmpregador = new TIdeEmpregador();
            this.ideTransmissor = new TIdeTransmissor();
            this.eventos = new eSocialEnvioLoteEventosEventos();
        }

        public TIdeEmpregador ideEmpregador { get; set; }

        public TIdeTransmissor ideTransmissor { get; set; }

        public eSocialEnvioLoteEventosEventos eventos { get; set; }

        [XmlAttribute]
        public int grupo { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/v1_1_1")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TIdeEmpregador
    {
        public sbyte tpInsc { get; set; }

        public string nrInsc { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/v1_1_1")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TIdeTransmissor
    {
        public sbyte tpInsc { get; set; }

        public string nrInsc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/v1_1_1")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class eSocialEnvioLoteEventosEventos
    {
        public eSocialEnvioLoteEventosEventos()
        {
            this.evento = new List<TArquivoEsocial>();
        }

        [XmlElement("evento")]
        public List<TArquivoEsocial> evento { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/v1_1_1")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class TArquivoEsocial
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAnyElement]
        public XmlElement Any { get; set; }
    }
}
