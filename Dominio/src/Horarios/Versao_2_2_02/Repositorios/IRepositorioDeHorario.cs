/*
 * Binds the generic event repository to this version's domain schedule event and its eSocial XML
 * counterpart.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Horarios.Versao_2_2_02.Entidades;
using Dominio.Horarios.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.Horarios.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeHorario : IRepositorioDeEvento<EventoDeHorario, EventoDoeSocialDeHorario>
    {
    }
}
