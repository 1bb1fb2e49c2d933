/*
 * The query of a lot's processing, by the protocol of its sending (public eSocial lot layout,
 * consulta/retornoProcessamento v1_0_0).
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using Dominio.Base.Atributos;

namespace Dominio.Base.Lotes.EntidadesDoeSocial
{
    [Serializable]
    [XmlRoot(ElementName = "eSocial", Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/consulta/retornoProcessamento/v1_0_0", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/consulta/retornoProcessamento/v1_0_0")]
    [ValidacaoXml(new string[] { "Dominio.Base.Lotes.Schemas.ConsultaLoteEventos.xsd" })]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class ConsultaLoteEventos
    {
        public ConsultaLoteEventos()
        {
            this.consultaLoteEventos = new eSocialConsultaLoteEventos();
        }

        public eSocialConsultaLoteEventos consultaLoteEventos { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/lote/eventos/envio/consulta/retornoProcessamento/v1_0_0")]
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [DesignerCategory("code")]
    public class eSocialConsultaLoteEventos
    {
        public string protocoloEnvio { get; set; }
    }
}
