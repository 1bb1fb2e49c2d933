/*
 * Binds the generic event repository contract to the Versao_2_2_02 process event and its eSocial
 * XML counterpart, adding no members.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.ProcessosAdministrativos.Versao_2_2_02.Entidades;
using Dominio.ProcessosAdministrativos.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.ProcessosAdministrativos.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeProcessoAdministrativo : IRepositorioDeEvento<EventoDeProcessoAdministrativo, EventoDoeSocialDeProcessoAdministrativo>
    {
    }
}
