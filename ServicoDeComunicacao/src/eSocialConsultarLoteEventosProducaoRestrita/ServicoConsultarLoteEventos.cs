using System.ServiceModel;
using System.Xml;

namespace ServicoDeComunicacao.eSocialConsultarLoteEventosProducaoRestrita
{
    /// <summary>
    /// Contrato do serviço ServicoConsultarLoteEventos do eSocial (produção restrita)
    /// </summary>
    [ServiceContract(Namespace = "http://www.esocial.gov.br/servicos/empregador/lote/eventos/envio/consulta/retornoProcessamento/v1_1_0", ConfigurationName = "eSocialConsultarLoteEventosProducaoRestrita.ServicoConsultarLoteEventos")]
    public interface ServicoConsultarLoteEventos
    {
        /// <summary>
        /// Consulta o retorno do processamento de um lote de eventos.
        /// </summary>
        [OperationContract(Action = "http://www.esocial.gov.br/servicos/empregador/lote/eventos/envio/consulta/retornoProcessamento/v1_1_0/ServicoConsultarLoteEventos/ConsultarLoteEventos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        XmlElement ConsultarLoteEventos(XmlElement consulta);
    }
}
