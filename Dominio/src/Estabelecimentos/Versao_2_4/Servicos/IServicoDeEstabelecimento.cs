/*
 * Service contract for establishment events, binding the generic event service to this version's
 * repository, domain event and XML event types.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Estabelecimentos.Versao_2_4.Entidades;
using Dominio.Estabelecimentos.Versao_2_4.EntidadesDoeSocial;
using Dominio.Estabelecimentos.Versao_2_4.Repositorios;

namespace Dominio.Estabelecimentos.Versao_2_4.Servicos
{
    public interface IServicoDeEstabelecimento : IServicoDeEvento<IRepositorioDeEstabelecimento, EventoDeEstabelecimento, EventoDoeSocialDeEstabelecimento>
    {
    }
}
