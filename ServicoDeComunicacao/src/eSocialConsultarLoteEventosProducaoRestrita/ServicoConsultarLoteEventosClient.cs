using System.ServiceModel;
using System.Xml;

namespace ServicoDeComunicacao.eSocialConsultarLoteEventosProducaoRestrita
{
    /// <summary>
    /// Cliente do serviço ServicoConsultarLoteEventos do eSocial (produção restrita); o endereço vem da configuração do cliente (contrato "eSocialConsultarLoteEventosProducaoRestrita.ServicoConsultarLoteEventos")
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
