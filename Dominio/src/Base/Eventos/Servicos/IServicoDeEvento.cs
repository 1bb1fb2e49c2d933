/*
 * Service contract for one repository, T and V combination that loads a T by string id, edits a T,
 * and maps a T to V. The constraints repeat those of IRepositorioDeEvento.
 */
using Dominio.Base.Eventos.Entidades;
using Dominio.Base.Eventos.Repositorios;

namespace Dominio.Base.Eventos.Servicos
{
    public interface IServicoDeEvento<TRepositorio, T, V>
        where TRepositorio : IRepositorioDeEvento<T, V>
        where T : Entidades.Evento
        where V : Entidades.EventoDoeSocial
    {
        V MapearEventoeSocial(T evento);

        T ObterPorId(string Id);

        void Editar(T Evento);
    }
}
