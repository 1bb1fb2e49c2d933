/*
 * Service contract for administrative-process events, typed by their repository interface, the
 * domain event and the eSocial counterpart; it declares nothing beyond the generic event service.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.ProcessosAdministrativos.Versao_2_4.Entidades;
using Dominio.ProcessosAdministrativos.Versao_2_4.EntidadesDoeSocial;
using Dominio.ProcessosAdministrativos.Versao_2_4.Repositorios;

namespace Dominio.ProcessosAdministrativos.Versao_2_4.Servicos
{
    public interface IServicoDeProcessoAdministrativo : IServicoDeEvento<IRepositorioDeProcessoAdministrativo, EventoDeProcessoAdministrativo, EventoDoeSocialDeProcessoAdministrativo>
    {
    }
}
