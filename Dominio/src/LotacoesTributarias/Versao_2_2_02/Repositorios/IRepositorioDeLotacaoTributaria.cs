/*
 * Binds the generic event repository contract to the tax-allocation domain event and its eSocial
 * XML event type.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.LotacoesTributarias.Versao_2_2_02.Entidades;
using Dominio.LotacoesTributarias.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.LotacoesTributarias.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeLotacaoTributaria : IRepositorioDeEvento<EventoDeLotacaoTributaria, EventoDoeSocialDeLotacaoTributaria>
    {
    }
}
