using System.ServiceModel;
using System.Xml;

namespace ServicoDeComunicacao.eSocialEnviarLoteEventosProducaoRestrita
{
    /// <summary>
    /// Cliente do serviço ServicoEnviarLoteEventos do eSocial (produção restrita); o endereço vem da configuração do cliente (contrato "eSocialEnviarLoteEventosProducaoRestrita.ServicoEnviarLoteEventos")
    /// </summary>
    public class ServicoEnviarLoteEventosClient : ClientBase<ServicoEnviarLoteEventos>, ServicoEnviarLoteEventos
    {
        public ServicoEnviarLoteEventosClient()
        {
        }

        public XmlElement EnviarLoteEventos(XmlElement loteEventos)
        {
            return Channel.EnviarLoteEventos(loteEventos);
        }
    }
}
