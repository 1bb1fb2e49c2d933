using System.ServiceModel;
using System.Xml;

namespace ServicoDeComunicacao.eSocialConsultarLoteEventosProducao
{
    /// <summary>
    /// Cliente do serviço ServicoConsultarLoteEventos do eSocial (produção); o endereço vem da configuração do cliente (contrato "eSocialConsultarLoteEventosProducao.ServicoConsultarLoteEventos")
    /// </summary>
    public class ServicoConsultarLoteEventosClient : ClientBase<ServicoConsultarLoteEventos>, ServicoConsultarLoteEventos
    {
        public ServicoConsultarLoteEventosClient()
        {
        }

        public XmlElement ConsultarLoteEventos(XmlElement consulta)
        {
            return Channel.ConsultarLoteEventos(consulta);
        }
    }
}
