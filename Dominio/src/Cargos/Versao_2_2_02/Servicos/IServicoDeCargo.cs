/*
 * Declares the cargo service contract, binding the generic event service to the cargo repository
 * and entity types.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Cargos.Versao_2_2_02.Entidades;
using Dominio.Cargos.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Cargos.Versao_2_2_02.Repositorios;

namespace Dominio.Cargos.Versao_2_2_02.Servicos
{
    public interface IServicoDeCargo : IServicoDeEvento<IRepositorioDeCargo, EventoDeCargo, EventoDoeSocialDeCargo>
    {
    }
}
