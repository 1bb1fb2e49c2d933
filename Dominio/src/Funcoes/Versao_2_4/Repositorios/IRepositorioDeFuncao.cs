/*
 * Closes the generic event repository over the 2.4 function entity and its eSocial XML event.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Funcoes.Versao_2_4.Entidades;
using Dominio.Funcoes.Versao_2_4.EntidadesDoeSocial;

namespace Dominio.Funcoes.Versao_2_4.Repositorios
{
    public interface IRepositorioDeFuncao : IRepositorioDeEvento<EventoDeFuncao, EventoDoeSocialDeFuncao>
    {
    }
}
