/*
 * Binds the generic event repository contract to the administrative-process pair: the type from
 * Entidades first, then the one from EntidadesDoeSocial.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.ProcessosAdministrativos.Versao_2_4_01.Entidades;
using Dominio.ProcessosAdministrativos.Versao_2_4_01.EntidadesDoeSocial;

namespace Dominio.ProcessosAdministrativos.Versao_2_4_01.Repositorios
{
    /// <summary>
    /// Declares no members of its own; everything comes from IRepositorioDeEvento.
    /// </summary>
    public interface IRepositorioDeProcessoAdministrativo : IRepositorioDeEvento<EventoDeProcessoAdministrativo, EventoDoeSocialDeProcessoAdministrativo>
    {
    }
}
