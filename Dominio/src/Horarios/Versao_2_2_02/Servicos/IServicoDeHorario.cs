/*
 * Schedule service contract for this version, closing the generic event service over its
 * repository and both event types, adding no members.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Horarios.Versao_2_2_02.Entidades;
using Dominio.Horarios.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Horarios.Versao_2_2_02.Repositorios;

namespace Dominio.Horarios.Versao_2_2_02.Servicos
{
    public interface IServicoDeHorario : IServicoDeEvento<IRepositorioDeHorario, EventoDeHorario, EventoDoeSocialDeHorario>
    {
    }
}
