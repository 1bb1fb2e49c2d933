/*
 * Same repository contract as the 2.2.02 rubric one, but bound to the 2.4 namespace's event types.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Rubricas.Versao_2_4.Entidades;
using Dominio.Rubricas.Versao_2_4.EntidadesDoeSocial;

namespace Dominio.Rubricas.Versao_2_4.Repositorios
{
    public interface IRepositorioDeRubrica : IRepositorioDeEvento<EventoDeRubrica, EventoDoeSocialDeRubrica>
    {
    }
}
