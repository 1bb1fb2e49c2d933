/*
 * Declares the service contract for cargo events by closing IServicoDeEvento over
 * IRepositorioDeCargo and both event types, adding no members.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Cargos.Versao_2_4_01.Entidades;
using Dominio.Cargos.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.Cargos.Versao_2_4_01.Repositorios;

namespace Dominio.Cargos.Versao_2_4_01.Servicos
{
    public interface IServicoDeCargo : IServicoDeEvento<IRepositorioDeCargo, EventoDeCargo, EventoDoeSocialDeCargo>
    {
    }
}
