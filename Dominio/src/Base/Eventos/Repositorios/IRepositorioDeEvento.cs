/*
 * Generic repository contract for an Evento type T that also maps each T to the EventoDoeSocial
 * type V paired with it.
 */
using Dominio.Base.Eventos.Entidades;

namespace Dominio.Base.Eventos.Repositorios
{
    public interface IRepositorioDeEvento<T, V> : IRepositorioDeEntidade<T>
         where T : Entidades.Evento
         where V : Entidades.EventoDoeSocial
    {
        V MapearEventoParaEventoDoeSocial(T evento);
    }
}
