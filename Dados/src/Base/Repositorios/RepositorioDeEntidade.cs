/*
 * Base for entity repositories: each instance pulls its data service from the StructureMap
 * container when constructed, and subclasses supply lookup by id and editing.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Base.Eventos.Entidades;
using Dominio.Base.Dados;
using StructureMap;

namespace Dados.Base.Repositorios
{
    public abstract class RepositorioDeEntidade<T> : IRepositorioDeEntidade<T> where T : class
    {
        public RepositorioDeEntidade()
        {
            ServicoDeDados = ObjectFactory.GetInstance<IServicoDeDados>();
        }

        public IServicoDeDados ServicoDeDados { get; set; }

        public abstract T ObterPorId(string id);

        public abstract void Editar(T entidade);
        /// <summary>
        /// Deletion and insertion throw NotImplementedException unless a subclass overrides them.
        /// </summary>
        public virtual void Excluir(T entidade) { throw new System.NotImplementedException(); }
        public virtual void Inserir(T entidade) { throw new System.NotImplementedException(); }
    }
}
