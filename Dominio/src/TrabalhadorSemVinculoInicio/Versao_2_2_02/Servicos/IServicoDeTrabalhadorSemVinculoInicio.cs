/*
 * Closes the generic event service contract over this event's repository interface, its domain
 * entity and its eSocial entity, and declares no members beyond those IServicoDeEvento supplies.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Entidades;
using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Repositorios;

namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Servicos
{
    public interface IServicoDeTrabalhadorSemVinculoInicio : IServicoDeEvento<IRepositorioDeTrabalhadorSemVinculoInicio, EventoDeTrabalhadorSemVinculoInicio, EventoDoeSocialDeTrabalhadorSemVinculoInicio>
    {
    }
}
