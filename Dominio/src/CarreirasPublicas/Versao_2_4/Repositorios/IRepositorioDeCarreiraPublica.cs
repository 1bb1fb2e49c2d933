/*
 * Binds the generic event repository contract to the public-career domain event and its eSocial
 * XML event type, adding no members.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.CarreirasPublicas.Versao_2_4.Entidades;
using Dominio.CarreirasPublicas.Versao_2_4.EntidadesDoeSocial;

namespace Dominio.CarreirasPublicas.Versao_2_4.Repositorios
{
    public interface IRepositorioDeCarreiraPublica : IRepositorioDeEvento<EventoDeCarreiraPublica, EventoDoeSocialDeCarreiraPublica>
    {
    }
}
