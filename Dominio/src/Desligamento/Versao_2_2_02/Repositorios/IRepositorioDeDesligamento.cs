/*
 * Ties the generic event repository to the dismissal domain event and its eSocial XML event type,
 * declaring nothing of its own.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Desligamento.Versao_2_2_02.Entidades;
using Dominio.Desligamento.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.Desligamento.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeDesligamento : IRepositorioDeEvento<EventoDeDesligamento, EventoDoeSocialDeDesligamento>
    {
    }
}
