/*
 * Provides the concrete tax-allocation service, which takes all its behavior from the generic
 * event service base.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.LotacoesTributarias.Versao_2_2_02.Entidades;
using Dominio.LotacoesTributarias.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.LotacoesTributarias.Versao_2_2_02.Repositorios;

namespace Dominio.LotacoesTributarias.Versao_2_2_02.Servicos
{
    public class ServicoDeLotacaoTributaria
        : ServicoDeEvento<IRepositorioDeLotacaoTributaria, EventoDeLotacaoTributaria, EventoDoeSocialDeLotacaoTributaria>
        , IServicoDeLotacaoTributaria
    {
        /// <summary>
        /// The constructor only forwards the repository to the base class and keeps no reference of
        /// its own.
        /// </summary>
        public ServicoDeLotacaoTributaria(IRepositorioDeLotacaoTributaria repositorio)
            : base(repositorio)
        {
        }
    }
}
