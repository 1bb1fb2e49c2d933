/*
 * Binds the generic IServicoDeEvento contract to this event's repository interface and entity
 * types, so callers can depend on one named interface.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Entidades;
using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Repositorios;

namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Servicos
{
    public interface IServicoDeTrabalhadorSemVinculoTermino : IServicoDeEvento<IRepositorioDeTrabalhadorSemVinculoTermino, EventoDeTrabalhadorSemVinculoTermino, EventoDoeSocialDeTrabalhadorSemVinculoTermino>
    {
    }
}
