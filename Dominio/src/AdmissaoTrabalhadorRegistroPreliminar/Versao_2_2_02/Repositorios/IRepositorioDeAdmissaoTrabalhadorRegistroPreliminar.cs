/*
 * Repository contract for the preliminary-registration admission event of version 2_2_02, adding
 * no members.
 */
using Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Entidades;
using Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Base.Eventos.Repositorios;

namespace Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Repositorios
{
    /// <summary>
    /// Only fixes IRepositorioDeEvento to this event's entity and its eSocial XML type.
    /// </summary>
    public interface IRepositorioDeAdmissaoTrabalhadorRegistroPreliminar : IRepositorioDeEvento<EventoDeAdmissaoTrabalhadorRegistroPreliminar, EventoDoeSocialDeAdmissaoTrabalhadorRegistroPreliminar>
    {
    }
}
