/*
 * Adds no members. It closes the generic event repository contract over EventoDeExclusao and
 * EventoDoeSocialDeExclusao.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Exclusao.Versao_2_2_02.Entidades;
using Dominio.Exclusao.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.Exclusao.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeExclusao : IRepositorioDeEvento<EventoDeExclusao, EventoDoeSocialDeExclusao>
    {
    }
}
