/*
 * Generic event service that passes fetch by id, edit, and mapping to the XML event type straight
 * to the repository given to its constructor, adding no logic.
 */
using Dominio.Base.Eventos.Entidades;
using Dominio.Base.Eventos.Repositorios;

namespace Dominio.Base.Eventos.Servicos
{
    public class ServicoDeEvento<TRepositorio, T, V> : IServicoDeEvento<TRepositorio, T, V>
        where TRepositorio : IRepositorioDeEvento<T, V>
        where T : Evento
        where V : EventoDoeSocial
    {
        protected TRepositorio _repositorio { get; set; }

        public ServicoDeEvento(TRepositorio repositorio)
        {
            // No null check here: a null repository is stored and fails only when a method is
            // first called.
            _repositorio = repositorio;
        }

        public V MapearEventoeSocial(T evento)
        {
            return _repositorio.MapearEventoParaEventoDoeSocial(evento);
        }

        public T ObterPorId(string Id)
        {
            return _repositorio.ObterPorId(Id);
        }

        public void Editar(T Evento)
        {
            _repositorio.Editar(Evento);
        }
    }
}
