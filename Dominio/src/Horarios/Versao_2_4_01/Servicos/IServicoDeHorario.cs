/*
 * Closes IServicoDeEvento over IRepositorioDeHorario, EventoDeHorario and
 * EventoDoeSocialDeHorario, giving ServicoDeHorario a non-generic contract that adds no members.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Horarios.Versao_2_4_01.Entidades;
using Dominio.Horarios.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.Horarios.Versao_2_4_01.Repositorios;

namespace Dominio.Horarios.Versao_2_4_01.Servicos
{
    public interface IServicoDeHorario : IServicoDeEvento<IRepositorioDeHorario, EventoDeHorario, EventoDoeSocialDeHorario>
    {
    }
}
