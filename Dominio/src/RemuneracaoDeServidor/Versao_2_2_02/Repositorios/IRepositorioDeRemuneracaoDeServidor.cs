/*
 * Binds the generic event repository to the server remuneration domain event and its eSocial XML
 * event, adding no members.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.RemuneracaoDeServidor.Versao_2_2_02.Entidades;
using Dominio.RemuneracaoDeServidor.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeRemuneracaoDeServidor : IRepositorioDeEvento<EventoDeRemuneracaoDeServidor, EventoDoeSocialDeRemuneracaoDeServidor>
    {
    }
}
