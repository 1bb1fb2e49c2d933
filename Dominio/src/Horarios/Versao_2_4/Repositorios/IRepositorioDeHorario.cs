/*
 * Binds the generic event repository to the 2.4 domain schedule event and its eSocial XML form.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Horarios.Versao_2_4.Entidades;
using Dominio.Horarios.Versao_2_4.EntidadesDoeSocial;

namespace Dominio.Horarios.Versao_2_4.Repositorios
{
    public interface IRepositorioDeHorario : IRepositorioDeEvento<EventoDeHorario, EventoDoeSocialDeHorario>
    {
    }
}
