/*
 * Holds three service factories, each registering in its constructor which service interface
 * answers each eSocial event type for one set of versioned namespaces. Callers then go through the
 * base CriarInstancia methods. FabricaDeServico_1_2_0 maps nine table events to Versao_2_4
 * services, and FabricaDeServico_1_1_0 maps only employer information to Versao_2_3.
 * FabricaDeServico_1_0_0 maps nine table, eight non-periodic and two periodic events to
 * Versao_2_2_02. Any event type a factory leaves out makes CriarInstancia throw its "não
 * implementado" exception.
 */
namespace Dominio.Fabricas {
    using Dominio.Base;
    using StructureMap;
    using Base.TiposComplexos;

    public class FabricaDeServico_1_2_0 : FabricaDeServicoBase, IFabricaDeServico {
        /// <summary>
        /// Runs the three registration steps in order, after the base constructor has already
        /// created the map. Each enumerator value may appear only once across the three steps,
        /// because a repeat makes Adicionar throw and the factory cannot be constructed.
        /// </summary>
        public FabricaDeServico_1_2_0() {
            ConfigurarEventosIniciaisETabela();
            ConfigurarEventosNaoPeriodicos();
            ConfigurarEventosPeriodicos();
        }

        /// <summary>
        /// Registers the Versao_2_4 service interface for each of the nine table events, from
        /// employer information through administrative processes.
        /// </summary>
        void ConfigurarEventosIniciaisETabela() {
            Adicionar(FabricaDeServicoBase.Configurar<InformacoesDoEmpregador.Versao_2_4.Servicos.IServicoDeInformacoesDoEmpregador>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeInformacoesDoEmpregador));
            Adicionar(FabricaDeServicoBase.Configurar<Estabelecimentos.Versao_2_4.Servicos.IServicoDeEstabelecimento>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeEstabelecimento));
            Adicionar(FabricaDeServicoBase.Configurar<Rubricas.Versao_2_4.Servicos.IServicoDeRubrica>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeRubrica));
            Adicionar(FabricaDeServicoBase.Configurar<LotacoesTributarias.Versao_2_4.Servicos.IServicoDeLotacaoTributaria>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeLotacoesTributarias));
            Adicionar(FabricaDeServicoBase.Configurar<Cargos.Versao_2_4.Servicos.IServicoDeCargo>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeCargos));
            Adicionar(FabricaDeServicoBase.Configurar<CarreirasPublicas.Versao_2_4.Servicos.IServicoDeCarreiraPublica>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeCarreirasPublicas));
            Adicionar(FabricaDeServicoBase.Configurar<Funcoes.Versao_2_4.Servicos.IServicoDeFuncao>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeFuncoes));
            Adicionar(FabricaDeServicoBase.Configurar<Horarios.Versao_2_4.Servicos.IServicoDeHorario>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeHorarios));
            Adicionar(FabricaDeServicoBase.Configurar<ProcessosAdministrativos.Versao_2_4.Servicos.IServicoDeProcessoAdministrativo>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeProcessosAdministrativos));
        }

        /// <summary>
        /// Registers nothing, so this factory has no entry for any non-periodic event type,
        /// exclusion included, and CriarInstancia throws for them.
        /// </summary>
        void ConfigurarEventosNaoPeriodicos() {
        }

        /// <summary>
        /// Registers nothing, so the remuneration event types have no service in this factory.
        /// </summary>
        void ConfigurarEventosPeriodicos() {
        }
    }

    /// <summary>
    /// This factory's only mapping sends the employer-information table event to the Versao_2_3
    /// service, and every other event type is unmapped.
    /// </summary>
    public class FabricaDeServico_1_1_0 : FabricaDeServicoBase, IFabricaDeServico {
        public FabricaDeServico_1_1_0() {
            ConfigurarEventosIniciaisETabela();
            ConfigurarEventosNaoPeriodicos();
            ConfigurarEventosPeriodicos();
        }

        /// <summary>
        /// Table events other than employer information, such as establishment or rubric, reach
        /// CriarInstancia's exception in this factory.
        /// </summary>
        void ConfigurarEventosIniciaisETabela() {
            Adicionar(FabricaDeServicoBase.Configurar<InformacoesDoEmpregador.Versao_2_3.Servicos.IServicoDeInformacoesDoEmpregador>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeInformacoesDoEmpregador));
        }

        void ConfigurarEventosNaoPeriodicos() {
        }

        void ConfigurarEventosPeriodicos() {
        }
    }

    /// <summary>
    /// Registers nineteen event types, all bound to Versao_2_2_02 service interfaces.
    /// </summary>
    public class FabricaDeServico_1_0_0 : FabricaDeServicoBase, IFabricaDeServico {

        public FabricaDeServico_1_0_0() {
            ConfigurarEventosIniciaisETabela();
            ConfigurarEventosNaoPeriodicos();
            ConfigurarEventosPeriodicos();
        }

        /// <summary>
        /// Registers the same nine table events as FabricaDeServico_1_2_0, here bound to the
        /// Versao_2_2_02 interfaces.
        /// </summary>
        void ConfigurarEventosIniciaisETabela() {
            Adicionar(FabricaDeServicoBase.Configurar<InformacoesDoEmpregador.Versao_2_2_02.Servicos.IServicoDeInformacoesDoEmpregador>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeInformacoesDoEmpregador));
            Adicionar(FabricaDeServicoBase.Configurar<Estabelecimentos.Versao_2_2_02.Servicos.IServicoDeEstabelecimento>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeEstabelecimento));
            Adicionar(FabricaDeServicoBase.Configurar<Rubricas.Versao_2_2_02.Servicos.IServicoDeRubrica>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeRubrica));
            Adicionar(FabricaDeServicoBase.Configurar<LotacoesTributarias.Versao_2_2_02.Servicos.IServicoDeLotacaoTributaria>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeLotacoesTributarias));
            Adicionar(FabricaDeServicoBase.Configurar<Cargos.Versao_2_2_02.Servicos.IServicoDeCargo>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeCargos));
            Adicionar(FabricaDeServicoBase.Configurar<CarreirasPublicas.Versao_2_2_02.Servicos.IServicoDeCarreiraPublica>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeCarreirasPublicas));
            Adicionar(FabricaDeServicoBase.Configurar<Funcoes.Versao_2_2_02.Servicos.IServicoDeFuncao>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeFuncoes));
            Adicionar(FabricaDeServicoBase.Configurar<Horarios.Versao_2_2_02.Servicos.IServicoDeHorario>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeHorarios));
            Adicionar(FabricaDeServicoBase.Configurar<ProcessosAdministrativos.Versao_2_2_02.Servicos.IServicoDeProcessoAdministrativo>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeProcessosAdministrativos));
        }

        /// <summary>
        /// Registers eight non-periodic events, from initial bond registration to temporary leave.
        /// </summary>
        void ConfigurarEventosNaoPeriodicos() {
            Adicionar(FabricaDeServicoBase.Configurar<CadastramentoInicialDoVinculo.Versao_2_2_02.Servicos.IServicoDeCadastramentoInicialDoVinculo>(EnumeradorDeTipoDeEventoeSocial.EventoDeCadastramentoInicialDoVinculo));
            Adicionar(FabricaDeServicoBase.Configurar<AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Servicos.IServicoDeAdmissaoTrabalhadorRegistroPreliminar>(EnumeradorDeTipoDeEventoeSocial.EventoDeAdmissaoTrabalhadorRegistroPreliminar));
            Adicionar(FabricaDeServicoBase.Configurar<AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Servicos.IServicoDeAdmissaoIngressoDeTrabalhador>(EnumeradorDeTipoDeEventoeSocial.EventoDeAdmissaoIngressoDeTrabalhador));
            Adicionar(FabricaDeServicoBase.Configurar<Desligamento.Versao_2_2_02.Servicos.IServicoDeDesligamento>(EnumeradorDeTipoDeEventoeSocial.EventoDeDesligamento));
            Adicionar(FabricaDeServicoBase.Configurar<TrabalhadorSemVinculoInicio.Versao_2_2_02.Servicos.IServicoDeTrabalhadorSemVinculoInicio>(EnumeradorDeTipoDeEventoeSocial.EventoDeTrabalhadorSemVinculoInicio));
            Adicionar(FabricaDeServicoBase.Configurar<TrabalhadorSemVinculoTermino.Versao_2_2_02.Servicos.IServicoDeTrabalhadorSemVinculoTermino>(EnumeradorDeTipoDeEventoeSocial.EventoDeTrabalhadorSemVinculoTermino));
            // Resolves IServicoDeExclusao, which ServicoDeExclusao implements.
            // CriarInstanciaTipada returns the resolved service only if it implements the generic
            // IServicoDeEvento over Evento and EventoDoeSocial, and otherwise the as-cast gives
            // null.
            Adicionar(FabricaDeServicoBase.Configurar<Exclusao.Versao_2_2_02.Servicos.IServicoDeExclusao>(EnumeradorDeTipoDeEventoeSocial.EventoDeExclusao));
            Adicionar(FabricaDeServicoBase.Configurar<AfastamentoTemporario.Versao_2_2_02.Servicos.IServicoDeAfastamentoTemporario>(EnumeradorDeTipoDeEventoeSocial.EventoDeAfastamentoTemporario));
        }

        /// <summary>
        /// Registers the two periodic remuneration events, for workers and for public servants. Of
        /// FabricaDeServico_1_0_0, 1_1_0, 1_2_0 and 1_2_1, only this factory registers them.
        /// </summary>
        void ConfigurarEventosPeriodicos() {
            Adicionar(FabricaDeServicoBase.Configurar<RemuneracaoDeTrabalhador.Versao_2_2_02.Servicos.IServicoDeRemuneracaoDeTrabalhador>(EnumeradorDeTipoDeEventoeSocial.EventoDeRemuneracaoDeTrabalhador));
            Adicionar(FabricaDeServicoBase.Configurar<RemuneracaoDeServidor.Versao_2_2_02.Servicos.IServicoDeRemuneracaoDeServidor>(EnumeradorDeTipoDeEventoeSocial.EventoDeRemuneracaoDeServidor));
        }
    }
}
