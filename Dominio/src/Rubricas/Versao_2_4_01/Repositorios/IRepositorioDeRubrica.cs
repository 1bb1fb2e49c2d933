/*
 * Repository contract for version 2.4.01 rubric events, typed to this version's domain and eSocial
 * rubric classes.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Rubricas.Versao_2_4_01.Entidades;
using Dominio.Rubricas.Versao_2_4_01.EntidadesDoeSocial;

namespace Dominio.Rubricas.Versao_2_4_01.Repositorios
{
    public interface IRepositorioDeRubrica : IRepositorioDeEvento<EventoDeRubrica, EventoDoeSocialDeRubrica>
    {
    }
}
