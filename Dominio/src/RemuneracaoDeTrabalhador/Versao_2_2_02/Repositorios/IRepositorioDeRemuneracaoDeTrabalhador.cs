/*
 * Closes the generic event repository over the remuneration event types: the internal entity and
 * its eSocial XML counterpart. It declares no members of its own.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Entidades;
using Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeRemuneracaoDeTrabalhador : IRepositorioDeEvento<EventoDeRemuneracaoDeTrabalhador, EventoDoeSocialDeRemuneracaoDeTrabalhador>
    {
    }
}
