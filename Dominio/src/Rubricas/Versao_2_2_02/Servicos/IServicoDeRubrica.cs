/*
 * Closes the generic event service over the 2.2.02 rubric repository and rubric event types,
 * adding no members.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Rubricas.Versao_2_2_02.Entidades;
using Dominio.Rubricas.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Rubricas.Versao_2_2_02.Repositorios;

namespace Dominio.Rubricas.Versao_2_2_02.Servicos
{
    public interface IServicoDeRubrica : IServicoDeEvento<IRepositorioDeRubrica, EventoDeRubrica, EventoDoeSocialDeRubrica>
    {
    }
}
