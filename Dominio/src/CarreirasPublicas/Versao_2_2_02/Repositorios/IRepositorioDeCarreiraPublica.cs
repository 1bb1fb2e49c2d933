/*
 * Declares the repository contract for CarreiraPublica events in this version by closing
 * IRepositorioDeEvento over its two event types, with no added members.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.CarreirasPublicas.Versao_2_2_02.Entidades;
using Dominio.CarreirasPublicas.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.CarreirasPublicas.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeCarreiraPublica : IRepositorioDeEvento<EventoDeCarreiraPublica, EventoDoeSocialDeCarreiraPublica>
    {
    }
}
