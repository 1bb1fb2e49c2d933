/*
 * Generic contract to get a T by string id, and to edit, delete or insert it.
 */
namespace Dominio.Base.Eventos.Repositorios
{
    public interface IRepositorioDeEntidade<T>
    {
        T ObterPorId(string id);

        void Editar(T entidade);

        void Excluir(T entidade);

        void Inserir(T entidade);
    }
}
