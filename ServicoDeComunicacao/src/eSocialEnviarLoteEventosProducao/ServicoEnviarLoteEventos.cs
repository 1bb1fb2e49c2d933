using System.ServiceModel;
using System.Xml;

namespace ServicoDeComunicacao.eSocialEnviarLoteEventosProducao
{
    /// <summary>
    /// Contrato do serviço ServicoEnviarLoteEventos do eSocial (produção)
    /// </summary>
    [ServiceContract(Namespace = "http://www.esocial.gov.br/servicos/empregador/lote/eventos/envio/v1_1_0", ConfigurationName = "eSocialEnviarLoteEventosProducao.ServicoEnviarLoteEventos")]
    public interface ServicoEnviarLoteEventos
    {
        /// <summary>
        /// Envia um lote de eventos ao eSocial.
        /// </summary>
        [OperationContract(Action = "http://www.esocial.gov.br/servicos/empregador/lote/eventos/envio/v1_1_0/ServicoEnviarLoteEventos/EnviarLoteEventos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        XmlElement EnviarLoteEventos(XmlElement loteEventos);
    }
}
