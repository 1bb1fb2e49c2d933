/*
 * Closes the generic event repository over the 2.4.01 function entity and its eSocial XML event.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Funcoes.Versao_2_4_01.Entidades;
using Dominio.Funcoes.Versao_2_4_01.EntidadesDoeSocial;

namespace Dominio.Funcoes.Versao_2_4_01.Repositorios
{
    public interface IRepositorioDeFuncao : IRepositorioDeEvento<EventoDeFuncao, EventoDoeSocialDeFuncao>
    {
    }
}
