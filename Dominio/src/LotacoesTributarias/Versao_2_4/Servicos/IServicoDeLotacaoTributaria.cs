/*
 * Fixes the generic event service contract to the version 2.4 repository and both event types;
 * callers get a single, version-specific service type.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.LotacoesTributarias.Versao_2_4.Entidades;
using Dominio.LotacoesTributarias.Versao_2_4.EntidadesDoeSocial;
using Dominio.LotacoesTributarias.Versao_2_4.Repositorios;

namespace Dominio.LotacoesTributarias.Versao_2_4.Servicos
{
    public interface IServicoDeLotacaoTributaria : IServicoDeEvento<IRepositorioDeLotacaoTributaria, EventoDeLotacaoTributaria, EventoDoeSocialDeLotacaoTributaria>
    {
    }
}
