/*
 * Adds no members. It closes the generic event repository over the 2_2_02 EventoDeFuncao and
 * EventoDoeSocialDeFuncao.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Funcoes.Versao_2_2_02.Entidades;
using Dominio.Funcoes.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.Funcoes.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeFuncao : IRepositorioDeEvento<EventoDeFuncao, EventoDoeSocialDeFuncao>
    {
    }
}
