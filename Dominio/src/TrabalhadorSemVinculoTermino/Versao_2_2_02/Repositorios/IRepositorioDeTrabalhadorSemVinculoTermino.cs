/*
 * Binds the generic IRepositorioDeEvento contract to this event's internal entity and its eSocial
 * XML entity, adding no members.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Entidades;
using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeTrabalhadorSemVinculoTermino : IRepositorioDeEvento<EventoDeTrabalhadorSemVinculoTermino, EventoDoeSocialDeTrabalhadorSemVinculoTermino>
    {
    }
}
