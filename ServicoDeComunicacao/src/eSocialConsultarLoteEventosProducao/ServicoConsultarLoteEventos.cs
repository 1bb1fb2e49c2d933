using System.ServiceModel;
using System.Xml;

namespace ServicoDeComunicacao.eSocialConsultarLoteEventosProducao
{
    /// <summary>
    /// Contrato do serviço ServicoConsultarLoteEventos do eSocial (produção)
    /// </summary>
    [ServiceContract(Namespace = "http://www.esocial.gov.br/servicos/empregador/lote/eventos/envio/consulta/retornoProcessamento/v1_1_0", ConfigurationName = "eSocialConsultarLoteEventosProducao.ServicoConsultarLoteEventos")]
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
