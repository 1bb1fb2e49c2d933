/*
 * Declares the repository contract for cargo events over EventoDeCargo and EventoDoeSocialDeCargo,
 * with no members of its own.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Cargos.Versao_2_4_01.Entidades;
using Dominio.Cargos.Versao_2_4_01.EntidadesDoeSocial;

namespace Dominio.Cargos.Versao_2_4_01.Repositorios
{
    public interface IRepositorioDeCargo : IRepositorioDeEvento<EventoDeCargo, EventoDoeSocialDeCargo>
    {
    }
}
