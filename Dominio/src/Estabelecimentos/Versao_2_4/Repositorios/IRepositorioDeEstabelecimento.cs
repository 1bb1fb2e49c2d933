/*
 * Repository contract for establishment events; adds no members to the generic event repository it
 * specializes.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Estabelecimentos.Versao_2_4.Entidades;
using Dominio.Estabelecimentos.Versao_2_4.EntidadesDoeSocial;

namespace Dominio.Estabelecimentos.Versao_2_4.Repositorios
{
    public interface IRepositorioDeEstabelecimento : IRepositorioDeEvento<EventoDeEstabelecimento, EventoDoeSocialDeEstabelecimento>
    {
    }
}
