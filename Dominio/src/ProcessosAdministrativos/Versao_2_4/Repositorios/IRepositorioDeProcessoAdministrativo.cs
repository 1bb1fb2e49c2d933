/*
 * Ties the generic event repository contract to this module's administrative-process domain event
 * and its eSocial counterpart; it adds no members.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.ProcessosAdministrativos.Versao_2_4.Entidades;
using Dominio.ProcessosAdministrativos.Versao_2_4.EntidadesDoeSocial;

namespace Dominio.ProcessosAdministrativos.Versao_2_4.Repositorios
{
    public interface IRepositorioDeProcessoAdministrativo : IRepositorioDeEvento<EventoDeProcessoAdministrativo, EventoDoeSocialDeProcessoAdministrativo>
    {
    }
}
