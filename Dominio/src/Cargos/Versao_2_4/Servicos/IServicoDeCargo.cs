/*
 * Declares the cargo service contract, binding the generic event service to the cargo repository
 * and entities.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Cargos.Versao_2_4.Entidades;
using Dominio.Cargos.Versao_2_4.EntidadesDoeSocial;
using Dominio.Cargos.Versao_2_4.Repositorios;

namespace Dominio.Cargos.Versao_2_4.Servicos
{
    public interface IServicoDeCargo : IServicoDeEvento<IRepositorioDeCargo, EventoDeCargo, EventoDoeSocialDeCargo>
    {
    }
}
