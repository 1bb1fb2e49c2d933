/*
 * Registers the Versao_2_4_01 services in its constructor, covering eight table events and no
 * non-periodic or periodic ones, which CriarInstancia then resolves through StructureMap.
 */
namespace Dominio.Fabricas {
    using Dominio.Base;
    using StructureMap;
    using Base.TiposComplexos;

    public class FabricaDeServico_1_2_1 : FabricaDeServicoBase, IFabricaDeServico {
        /// <summary>
        /// A repeated enumerator value across these steps makes Adicionar throw here, so the
        /// factory cannot be built.
        /// </summary>
        public FabricaDeServico_1_2_1() {
            ConfigurarEventosIniciaisETabela();
            ConfigurarEventosNaoPeriodicos();
            ConfigurarEventosPeriodicos();
        }

        /// <summary>
        /// Unlike FabricaDeServico_1_2_0, this step adds no EventoDeTabelaDeCarreirasPublicas
        /// entry. That event therefore throws "não implementado" from CriarInstancia and
        /// KeyNotFoundException from CriarInstanciaTipada.
        /// </summary>
        void ConfigurarEventosIniciaisETabela() {
            Adicionar(FabricaDeServicoBase.Configurar<InformacoesDoEmpregador.Versao_2_4_01.Servicos.IServicoDeInformacoesDoEmpregador>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeInformacoesDoEmpregador));
            // Resolves the Versao_2_4_01 IServicoDeEstabelecimento, which ServicoDeEstabelecimento
            // implements over the establishment repository.
            Adicionar(FabricaDeServicoBase.Configurar<Estabelecimentos.Versao_2_4_01.Servicos.IServicoDeEstabelecimento>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeEstabelecimento));
            Adicionar(FabricaDeServicoBase.Configurar<Rubricas.Versao_2_4_01.Servicos.IServicoDeRubrica>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeRubrica));
            Adicionar(FabricaDeServicoBase.Configurar<LotacoesTributarias.Versao_2_4_01.Servicos.IServicoDeLotacaoTributaria>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeLotacoesTributarias));
            Adicionar(FabricaDeServicoBase.Configurar<Cargos.Versao_2_4_01.Servicos.IServicoDeCargo>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeCargos));
            Adicionar(FabricaDeServicoBase.Configurar<Funcoes.Versao_2_4_01.Servicos.IServicoDeFuncao>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeFuncoes));
            Adicionar(FabricaDeServicoBase.Configurar<Horarios.Versao_2_4_01.Servicos.IServicoDeHorario>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeHorarios));
            Adicionar(FabricaDeServicoBase.Configurar<ProcessosAdministrativos.Versao_2_4_01.Servicos.IServicoDeProcessoAdministrativo>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeProcessosAdministrativos));
        }

        /// <summary>
        /// Registers nothing, like the periodic step below, so exclusion and remuneration requests
        /// to this factory are unmapped.
        /// </summary>
        void ConfigurarEventosNaoPeriodicos() {
        }

        void ConfigurarEventosPeriodicos() {
        }
    }
}
