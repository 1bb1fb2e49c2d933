/*
 * Binds the generic event repository contract to the version 2.4 EventoDeLotacaoTributaria and its
 * EventoDoeSocial counterpart, adding no members.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.LotacoesTributarias.Versao_2_4.Entidades;
using Dominio.LotacoesTributarias.Versao_2_4.EntidadesDoeSocial;

namespace Dominio.LotacoesTributarias.Versao_2_4.Repositorios
{
    public interface IRepositorioDeLotacaoTributaria : IRepositorioDeEvento<EventoDeLotacaoTributaria, EventoDoeSocialDeLotacaoTributaria>
    {
    }
}
