/*
 * Closes the generic event repository contract over EventoDeTrabalhadorSemVinculoInicio and
 * EventoDoeSocialDeTrabalhadorSemVinculoInicio, and adds no members of its own.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Entidades;
using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeTrabalhadorSemVinculoInicio : IRepositorioDeEvento<EventoDeTrabalhadorSemVinculoInicio, EventoDoeSocialDeTrabalhadorSemVinculoInicio>
    {
    }
}
