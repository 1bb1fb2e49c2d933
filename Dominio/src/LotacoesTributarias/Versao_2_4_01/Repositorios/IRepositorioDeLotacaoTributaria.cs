/*
 * Binds the generic event repository contract to the Versao_2_4_01 event types; it is a different
 * type from the 2.4 interface with this name.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.LotacoesTributarias.Versao_2_4_01.Entidades;
using Dominio.LotacoesTributarias.Versao_2_4_01.EntidadesDoeSocial;

namespace Dominio.LotacoesTributarias.Versao_2_4_01.Repositorios
{
    public interface IRepositorioDeLotacaoTributaria : IRepositorioDeEvento<EventoDeLotacaoTributaria, EventoDoeSocialDeLotacaoTributaria>
    {
    }
}
