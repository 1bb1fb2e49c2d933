/*
 * Adds no members of its own. It closes the generic event repository contract over
 * EventoDeEstabelecimento and EventoDoeSocialDeEstabelecimento.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Estabelecimentos.Versao_2_4_01.Entidades;
using Dominio.Estabelecimentos.Versao_2_4_01.EntidadesDoeSocial;

namespace Dominio.Estabelecimentos.Versao_2_4_01.Repositorios
{
    public interface IRepositorioDeEstabelecimento : IRepositorioDeEvento<EventoDeEstabelecimento, EventoDoeSocialDeEstabelecimento>
    {
    }
}
