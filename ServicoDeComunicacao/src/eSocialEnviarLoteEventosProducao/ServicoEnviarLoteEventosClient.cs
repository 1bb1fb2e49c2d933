using System.ServiceModel;
using System.Xml;

namespace ServicoDeComunicacao.eSocialEnviarLoteEventosProducao
{
    /// <summary>
    /// Cliente do serviço ServicoEnviarLoteEventos do eSocial (produção); o endereço vem da configuração do cliente (contrato "eSocialEnviarLoteEventosProducao.ServicoEnviarLoteEventos")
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
