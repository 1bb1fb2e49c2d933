/*
 * Declares the cargo repository by closing the generic event repository over both cargo types.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Cargos.Versao_2_2_02.Entidades;
using Dominio.Cargos.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.Cargos.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeCargo : IRepositorioDeEvento<EventoDeCargo, EventoDoeSocialDeCargo>
    {
    }
}
