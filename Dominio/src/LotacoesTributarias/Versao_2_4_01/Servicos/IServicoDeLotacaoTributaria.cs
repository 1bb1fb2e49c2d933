/*
 * Fixes the generic event service contract to the Versao_2_4_01 repository and event types, so it
 * cannot be swapped with the 2.4 service.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.LotacoesTributarias.Versao_2_4_01.Entidades;
using Dominio.LotacoesTributarias.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.LotacoesTributarias.Versao_2_4_01.Repositorios;

namespace Dominio.LotacoesTributarias.Versao_2_4_01.Servicos
{
    public interface IServicoDeLotacaoTributaria : IServicoDeEvento<IRepositorioDeLotacaoTributaria, EventoDeLotacaoTributaria, EventoDoeSocialDeLotacaoTributaria>
    {
    }
}
