/*
 * Closes the generic event repository over the 2.2.02 rubric event types, adding no members.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Rubricas.Versao_2_2_02.Entidades;
using Dominio.Rubricas.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.Rubricas.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeRubrica : IRepositorioDeEvento<EventoDeRubrica, EventoDoeSocialDeRubrica>
    {
    }
}
