/*
 * Binds the generic event repository contract to the establishment domain event and its eSocial
 * XML event type for this layout, adding no members.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Estabelecimentos.Versao_2_2_02.Entidades;
using Dominio.Estabelecimentos.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.Estabelecimentos.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeEstabelecimento : IRepositorioDeEvento<EventoDeEstabelecimento, EventoDoeSocialDeEstabelecimento>
    {
    }
}
