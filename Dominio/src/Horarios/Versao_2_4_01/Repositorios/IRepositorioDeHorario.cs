/*
 * Closes IRepositorioDeEvento over EventoDeHorario and EventoDoeSocialDeHorario, so callers can
 * depend on one non-generic repository type.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Horarios.Versao_2_4_01.Entidades;
using Dominio.Horarios.Versao_2_4_01.EntidadesDoeSocial;

namespace Dominio.Horarios.Versao_2_4_01.Repositorios
{
    public interface IRepositorioDeHorario : IRepositorioDeEvento<EventoDeHorario, EventoDoeSocialDeHorario>
    {
    }
}
