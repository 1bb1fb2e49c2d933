/*
 * Sets up the application's StructureMap container in two steps. The first step reads the
 * configured database type and registers a provider factory that matches it. It also registers the
 * shared application, data, log, batch, signature and transmission services, most of them as
 * singletons. The second step resolves the log agent, the application configuration and the
 * common-information service from the container the first step just built. It points the log agent
 * at the configured directory, then reads a version string and adds exactly one version registry.
 * That registry binds the service factory and the repositories and services for one schema
 * version.
 */
using System;
using Dados.Base.Fabricas.Provedores;
using StructureMap;
using ServicoDeAplicacao;
using Dominio.Base.Configuracoes;
using ServicoDeComunicacao;
using Dados.Repositorios.Lotes;
using Dominio.Base.Lotes.Repositorios;
using Dominio.Base.Escuta;
using Dados.Base.Dados;
using Dominio.Base.Dados;
using Dominio.Base.Logs;
using Dominio.Base.Facilidades;
using Dominio.Base.Xml.Servicos;
using Dados.Base.Logs;
using Dominio.Base.Lotes.Servicos;
using Dados.Base.Assinatura.Repositorios;
using Dominio.Base.Assinatura.Repositorios;
using Dominio.Base.Assinatura.Servicos;
using Dados.Base.Facilidades;
using Dominio;
using Dominio.Fabricas;

namespace Inicializador
{
    public static class Configuracao
    {
        /// <summary>
        /// Both Configure calls must run in this order, because the second one resolves services
        /// that only the first one registers. If the version string is unknown, the method still
        /// returns normally, but no version registry has been added.
        /// </summary>
        public static void Configure()
        {
            // The database type is read once, into a local that the condition lambdas capture.
            // Every later resolution of IFabricaProvedor therefore compares against this startup
            // value, not against a value read again later.
            var TipoBancoDeDados = Dados.Base.ConexaoUtils.ObterTipoDeBancoDeDados();

            ObjectFactory.Configure(i =>
            {
                // The conditions are tested against the captured type whenever IFabricaProvedor is
                // resolved. Only the three enum values listed here are mapped to a provider
                // factory. For example, a SQLServer setting fails the Firebird and Oracle tests
                // and yields FabricaProvedorSQLServer.
                i.For<IFabricaProvedor>().ConditionallyUse(Condicao =>
                {
                    Condicao.If(Contexto => TipoBancoDeDados == Dominio.Base.TiposComplexos.EnumeradorDeBancoDeDados.Firebird).ThenIt.Is.Type<FabricaProvedorFirebird>();
                    Condicao.If(Contexto => TipoBancoDeDados == Dominio.Base.TiposComplexos.EnumeradorDeBancoDeDados.Oracle).ThenIt.Is.Type<FabricaProvedorOracle>();
                    Condicao.If(Contexto => TipoBancoDeDados == Dominio.Base.TiposComplexos.EnumeradorDeBancoDeDados.SQLServer).ThenIt.Is.Type<FabricaProvedorSQLServer>();
                });

                // The concrete class is registered as a singleton, so the instance read in the
                // second Configure step for the log directory is the same one every other consumer
                // receives.
                i.For<ConfiguracaoDaAplicacao>().Singleton().Use<ConfiguracaoDaAplicacao>();

                i.For<IServicoDaAplicacao>().Singleton().Use<ServicoDaAplicacao>();

                // Camada de Dados - Dados
                i.For<IServicoDeDados>().Singleton().Use<ServicoDeDados>();

                // Camada de Dados - Logs
                i.For<IServicoDeXml>().Singleton().Use<ServicoDeXml>();
                // The database log repository, the database log agent, the HTML log agent and the
                // general log agent are all singletons. State set on one resolved instance is
                // therefore seen by every later resolution.
                i.For<IRepositorioDeLogDeBancoDeDados>().Singleton().Use<RepositorioDeLogDeBancoDeDados>();
                i.For<IAgenteDeLogBancoDeDados>().Singleton().Use<AgenteDeLogBancoDeDados>();
                i.For<IAgenteDeLogHtml>().Singleton().Use<AgenteDeLogHtml>();
                // Singleton lifetime matters here: the Diretorio assigned to this instance during
                // startup stays in effect for every component that later resolves IAgenteDeLog.
                i.For<IAgenteDeLog>().Singleton().Use<AgenteDeLog>();

                // This is a singleton whose VersaoDoSistemaComplementar value decides which
                // version registry the second Configure step adds.
                i.For<IServicoDeInformacoesComuns>().Singleton().Use<ServicoDeInformacoesComuns>();

                // Without Singleton(), the batch repository and service use the container's
                // default lifecycle. They are built anew for each resolution instead of being
                // shared.
                i.For<IRepositorioDeLote>().Use<RepositorioDeLote>();
                i.For<IServicoDeLote>().Use<ServicoDeLote>();

                // IServicoDeEscuta is bound to the asynchronous implementation and, like the batch
                // types, is not shared.
                i.For<IServicoDeEscuta>().Use<ServicoDeEscutaAsync>();

                // The certificate repository and service are both singletons, so one instance of
                // each is reused for every signature operation.
                i.For<IRepositorioDeCertificadoDigital>().Singleton().Use<RepositorioDeCertificadoDigital>();
                i.For<IServicoDeCertificadoDigital>().Singleton().Use<ServicoDeCertificadoDigital>();

                // The transmission service and the eSocial XML service use the default lifecycle,
                // like the batch types above.
                i.For<IServicoDeTransmissao>().Use<ServicoDeTransmissao>();

                i.For<IServicoDeXmlDoeSocial>().Use<ServicoDeXmlDoeSocial>();
            });

            // This is a separate Configure call because its body calls GetInstance for types that
            // only exist after the previous call has completed. Merging it into the first lambda
            // would resolve against registrations not yet applied.
            ObjectFactory.Configure(i =>
            {
                var AgenteDeLog = ObjectFactory.GetInstance<IAgenteDeLog>();
                // Diretorio is assigned from the user settings before the first Escrever call, so
                // every startup message is written after the configured directory is in place.
                AgenteDeLog.Diretorio = ObjectFactory.GetInstance<ConfiguracaoDaAplicacao>().UserSettings.DiretorioDeLogs;
                AgenteDeLog.Escrever("Agente de Logs Iniciado.");

                // The version string is taken from the common-information service and used both in
                // the log line and in the switch below.
                var VersaoDoSistemaComplementar = ObjectFactory.GetInstance<IServicoDeInformacoesComuns>().VersaoDoSistemaComplementar;
                AgenteDeLog.Escrever(string.Format("Iniciando Versão {0}.", VersaoDoSistemaComplementar));

                // The cases are exact, case-sensitive string comparisons. "1.2.1" adds
                // Registrar_1_2_1, while "1.2" or "1.2.1 " with a trailing space falls through to
                // the default branch.
                switch (VersaoDoSistemaComplementar)
                {
                    // Version 1.0.0 maps to the Versao_2_2_02 repositories and services, 1.1.0 to
                    // Versao_2_3, 1.2.0 to Versao_2_4, and 1.2.1 to Versao_2_4_01.
                    case "1.0.0":
                        i.AddRegistry<Registrar_1_0_0>();
                        break;
                    case "1.1.0":
                        i.AddRegistry<Registrar_1_1_0>();
                        break;
                    case "1.2.0":
                        i.AddRegistry<Registrar_1_2_0>();
                        break;
                    case "1.2.1":
                        i.AddRegistry<Registrar_1_2_1>();
                        break;
                    // An unrecognised version is only logged as an error and nothing is thrown.
                    // None of the four registries is added, so none of their IFabricaDeServico,
                    // repository or service bindings exist after startup.
                    default:
                        AgenteDeLog.EscreverComErro(string.Format("Perfil da Versão {0} não encontrado. Atualizar o Serviço do eSocial ou o SIRH da Vertexa.", VersaoDoSistemaComplementar));
                        break;
                }
            });
        }
    }
}

namespace Inicializador
{
    using Dados.InformacoesDoEmpregador.Versao_2_4.Repositorios;
    using Dados.Estabelecimentos.Versao_2_4.Repositorios;
    using Dados.Rubricas.Versao_2_4.Repositorios;
    using Dados.LotacoesTributarias.Versao_2_4.Repositorios;
    using Dados.Cargos.Versao_2_4.Repositorios;
    using Dados.CarreirasPublicas.Versao_2_4.Repositorios;
    using Dados.Funcoes.Versao_2_4.Repositorios;
    using Dados.Horarios.Versao_2_4.Repositorios;
    using Dados.ProcessosAdministrativos.Versao_2_4.Repositorios;
    using Dominio.InformacoesDoEmpregador.Versao_2_4.Repositorios;
    using Dominio.Estabelecimentos.Versao_2_4.Repositorios;
    using Dominio.Rubricas.Versao_2_4.Repositorios;
    using Dominio.LotacoesTributarias.Versao_2_4.Repositorios;
    using Dominio.Cargos.Versao_2_4.Repositorios;
    using Dominio.CarreirasPublicas.Versao_2_4.Repositorios;
    using Dominio.Funcoes.Versao_2_4.Repositorios;
    using Dominio.Horarios.Versao_2_4.Repositorios;
    using Dominio.ProcessosAdministrativos.Versao_2_4.Repositorios;
    using Dominio.InformacoesDoEmpregador.Versao_2_4.Servicos;
    using Dominio.Estabelecimentos.Versao_2_4.Servicos;
    using Dominio.Rubricas.Versao_2_4.Servicos;
    using Dominio.LotacoesTributarias.Versao_2_4.Servicos;
    using Dominio.Cargos.Versao_2_4.Servicos;
    using Dominio.CarreirasPublicas.Versao_2_4.Servicos;
    using Dominio.Funcoes.Versao_2_4.Servicos;
    using Dominio.Horarios.Versao_2_4.Servicos;
    using Dominio.ProcessosAdministrativos.Versao_2_4.Servicos;

    /// <summary>
    /// Binds the schema types used for version 1.2.0. The interface and class names are the same
    /// across all four registries. The using directives in each enclosing namespace block decide
    /// which version's namespace the short names resolve to, here Versao_2_4. The registry covers
    /// nine repository and service pairs, including CarreirasPublicas.
    /// </summary>
    public class Registrar_1_2_0 : StructureMap.Configuration.DSL.Registry
    {
        public Registrar_1_2_0()
        {
            // The version's service factory is the only singleton in this registry. Every
            // repository and service below uses the default lifecycle.
            For<IFabricaDeServico>().Singleton().Use<FabricaDeServico_1_2_0>();

            // Each repository registration is paired with a service registration for the same
            // subject further down. Both come from the same version namespace, so a service is
            // never combined with a repository built for another schema version.
            For<IRepositorioDeInformacoesDoEmpregador>().Use<RepositorioDeInformacoesDoEmpregador>();
            For<IRepositorioDeEstabelecimento>().Use<RepositorioDeEstabelecimento>();
            For<IRepositorioDeRubrica>().Use<RepositorioDeRubrica>();
            For<IRepositorioDeLotacaoTributaria>().Use<RepositorioDeLotacaoTributaria>();
            For<IRepositorioDeCargo>().Use<RepositorioDeCargo>();
            For<IRepositorioDeCarreiraPublica>().Use<RepositorioDeCarreiraPublica>();
            For<IRepositorioDeFuncao>().Use<RepositorioDeFuncao>();
            For<IRepositorioDeHorario>().Use<RepositorioDeHorario>();
            For<IRepositorioDeProcessoAdministrativo>().Use<RepositorioDeProcessoAdministrativo>();

            For<IServicoDeInformacoesDoEmpregador>().Use<ServicoDeInformacoesDoEmpregador>();
            For<IServicoDeEstabelecimento>().Use<ServicoDeEstabelecimento>();
            For<IServicoDeRubrica>().Use<ServicoDeRubrica>();
            For<IServicoDeLotacaoTributaria>().Use<ServicoDeLotacaoTributaria>();
            For<IServicoDeCargo>().Use<ServicoDeCargo>();
            For<IServicoDeCarreiraPublica>().Use<ServicoDeCarreiraPublica>();
            For<IServicoDeFuncao>().Use<ServicoDeFuncao>();
            For<IServicoDeHorario>().Use<ServicoDeHorario>();
            For<IServicoDeProcessoAdministrativo>().Use<ServicoDeProcessoAdministrativo>();
        }
    }
}

namespace Inicializador
{
    using Dados.InformacoesDoEmpregador.Versao_2_3.Repositorios;
    using Dominio.InformacoesDoEmpregador.Versao_2_3.Repositorios;
    using Dominio.InformacoesDoEmpregador.Versao_2_3.Servicos;

    /// <summary>
    /// Binds the types for version 1.1.0 from the Versao_2_3 namespaces. Besides the singleton
    /// factory, it registers only the employer-information repository and service. The other
    /// repository and service interfaces get no binding from this registry.
    /// </summary>
    public class Registrar_1_1_0 : StructureMap.Configuration.DSL.Registry
    {
        public Registrar_1_1_0()
        {

            // FabricaDeServico_1_1_0 is registered as a singleton, matching how the other
            // registries register their factories.
            For<IFabricaDeServico>().Singleton().Use<FabricaDeServico_1_1_0>();

            For<IRepositorioDeInformacoesDoEmpregador>().Use<RepositorioDeInformacoesDoEmpregador>();

            For<IServicoDeInformacoesDoEmpregador>().Use<ServicoDeInformacoesDoEmpregador>();
        }
    }
}

namespace Inicializador
{
    using Dados.InformacoesDoEmpregador.Versao_2_2_02.Repositorios;
    using Dados.Estabelecimentos.Versao_2_2_02.Repositorios;
    using Dados.Rubricas.Versao_2_2_02.Repositorios;
    using Dados.LotacoesTributarias.Versao_2_2_02.Repositorios;
    using Dados.Cargos.Versao_2_2_02.Repositorios;
    using Dados.CarreirasPublicas.Versao_2_2_02.Repositorios;
    using Dados.Funcoes.Versao_2_2_02.Repositorios;
    using Dados.Horarios.Versao_2_2_02.Repositorios;
    using Dados.ProcessosAdministrativos.Versao_2_2_02.Repositorios;
    using Dados.CadastramentoInicialDoVinculo.Versao_2_2_02.Repositorios;
    using Dados.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Repositorios;
    using Dados.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Repositorios;
    using Dados.TrabalhadorSemVinculoInicio.Versao_2_2_02.Repositorios;
    using Dados.TrabalhadorSemVinculoTermino.Versao_2_2_02.Repositorios;
    using Dados.Desligamento.Versao_2_2_02.Repositorios;
    using Dados.Exclusao.Versao_2_2_02.Repositorios;
    using Dados.RemuneracaoDeTrabalhador.Versao_2_2_02.Repositorios;
    using Dados.RemuneracaoDeServidor.Versao_2_2_02.Repositorios;
    using Dados.AfastamentoTemporario.Versao_2_2_02.Repositorios;
    using Dominio.InformacoesDoEmpregador.Versao_2_2_02.Repositorios;
    using Dominio.InformacoesDoEmpregador.Versao_2_2_02.Servicos;
    using Dominio.Estabelecimentos.Versao_2_2_02.Repositorios;
    using Dominio.Estabelecimentos.Versao_2_2_02.Servicos;
    using Dominio.Rubricas.Versao_2_2_02.Repositorios;
    using Dominio.Rubricas.Versao_2_2_02.Servicos;
    using Dominio.LotacoesTributarias.Versao_2_2_02.Repositorios;
    using Dominio.LotacoesTributarias.Versao_2_2_02.Servicos;
    using Dominio.Cargos.Versao_2_2_02.Repositorios;
    using Dominio.Cargos.Versao_2_2_02.Servicos;
    using Dominio.CarreirasPublicas.Versao_2_2_02.Repositorios;
    using Dominio.CarreirasPublicas.Versao_2_2_02.Servicos;
    using Dominio.Funcoes.Versao_2_2_02.Repositorios;
    using Dominio.Funcoes.Versao_2_2_02.Servicos;
    using Dominio.Horarios.Versao_2_2_02.Repositorios;
    using Dominio.Horarios.Versao_2_2_02.Servicos;
    using Dominio.ProcessosAdministrativos.Versao_2_2_02.Repositorios;
    using Dominio.ProcessosAdministrativos.Versao_2_2_02.Servicos;
    using Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.Repositorios;
    using Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.Servicos;
    using Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Repositorios;
    using Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Servicos;
    using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Repositorios;
    using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Servicos;
    using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Repositorios;
    using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Servicos;
    using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Repositorios;
    using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Servicos;
    using Dominio.Desligamento.Versao_2_2_02.Repositorios;
    using Dominio.Desligamento.Versao_2_2_02.Servicos;
    using Dominio.Exclusao.Versao_2_2_02.Repositorios;
    using Dominio.Exclusao.Versao_2_2_02.Servicos;
    using Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Repositorios;
    using Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Servicos;
    using Dominio.RemuneracaoDeServidor.Versao_2_2_02.Repositorios;
    using Dominio.RemuneracaoDeServidor.Versao_2_2_02.Servicos;
    using Dominio.AfastamentoTemporario.Versao_2_2_02.Repositorios;
    using Dominio.AfastamentoTemporario.Versao_2_2_02.Servicos;

    /// <summary>
    /// Binds the types for version 1.0.0 from the Versao_2_2_02 namespaces. This is the widest
    /// registry: nineteen repository and service pairs. Besides the employer and table subjects, it
    /// covers worker events such as initial registration, admission, termination, exclusion,
    /// remuneration and temporary leave.
    /// </summary>
    public class Registrar_1_0_0 : StructureMap.Configuration.DSL.Registry
    {
        public Registrar_1_0_0()
        {
            
            // The version 1.0.0 factory is shared as a singleton. Every repository and service
            // that follows uses the default lifecycle.
            For<IFabricaDeServico>().Singleton().Use<FabricaDeServico_1_0_0>();

           
            For<IRepositorioDeInformacoesDoEmpregador>().Use<RepositorioDeInformacoesDoEmpregador>();
            For<IRepositorioDeEstabelecimento>().Use<RepositorioDeEstabelecimento>();
            For<IRepositorioDeRubrica>().Use<RepositorioDeRubrica>();
            For<IRepositorioDeLotacaoTributaria>().Use<RepositorioDeLotacaoTributaria>();
            For<IRepositorioDeCargo>().Use<RepositorioDeCargo>();
            For<IRepositorioDeCarreiraPublica>().Use<RepositorioDeCarreiraPublica>();
            For<IRepositorioDeFuncao>().Use<RepositorioDeFuncao>();
            For<IRepositorioDeHorario>().Use<RepositorioDeHorario>();
            For<IRepositorioDeProcessoAdministrativo>().Use<RepositorioDeProcessoAdministrativo>();
            // From here to the end of the repository block, the bindings are the ones that appear
            // only in this registry. Registrar_1_1_0, Registrar_1_2_0 and Registrar_1_2_1 do not
            // bind these worker-event interfaces.
            For<IRepositorioDeCadastramentoInicialDoVinculo>().Use<RepositorioDeCadastramentoInicialDoVinculo>();
            For<IRepositorioDeAdmissaoTrabalhadorRegistroPreliminar>().Use<RepositorioDeAdmissaoTrabalhadorRegistroPreliminar>();
            For<IRepositorioDeAdmissaoIngressoDeTrabalhador>().Use<RepositorioDeAdmissaoIngressoDeTrabalhador>();
            For<IRepositorioDeTrabalhadorSemVinculoInicio>().Use<RepositorioDeTrabalhadorSemVinculoInicio>();
            For<IRepositorioDeTrabalhadorSemVinculoTermino>().Use<RepositorioDeTrabalhadorSemVinculoTermino>();
            For<IRepositorioDeDesligamento>().Use<RepositorioDeDesligamento>();
            For<IRepositorioDeExclusao>().Use<RepositorioDeExclusao>();
            For<IRepositorioDeRemuneracaoDeTrabalhador>().Use<RepositorioDeRemuneracaoDeTrabalhador>();
            For<IRepositorioDeRemuneracaoDeServidor>().Use<RepositorioDeRemuneracaoDeServidor>();
            For<IRepositorioDeAfastamentoTemporario>().Use<RepositorioDeAfastamentoTemporario>();
            

            For<IServicoDeInformacoesDoEmpregador>().Use<ServicoDeInformacoesDoEmpregador>();
            For<IServicoDeEstabelecimento>().Use<ServicoDeEstabelecimento>();
            For<IServicoDeRubrica>().Use<ServicoDeRubrica>();
            For<IServicoDeLotacaoTributaria>().Use<ServicoDeLotacaoTributaria>();
            For<IServicoDeCargo>().Use<ServicoDeCargo>();
            For<IServicoDeCarreiraPublica>().Use<ServicoDeCarreiraPublica>();
            For<IServicoDeFuncao>().Use<ServicoDeFuncao>();
            For<IServicoDeHorario>().Use<ServicoDeHorario>();
            For<IServicoDeProcessoAdministrativo>().Use<ServicoDeProcessoAdministrativo>();
            // These service bindings mirror the worker-event repositories above one for one, all
            // resolved from the Versao_2_2_02 service namespaces.
            For<IServicoDeCadastramentoInicialDoVinculo>().Use<ServicoDeCadastramentoInicialDoVinculo>();
            For<IServicoDeAdmissaoTrabalhadorRegistroPreliminar>().Use<ServicoDeAdmissaoTrabalhadorRegistroPreliminar>();
            For<IServicoDeAdmissaoIngressoDeTrabalhador>().Use<ServicoDeAdmissaoIngressoDeTrabalhador>();
            For<IServicoDeTrabalhadorSemVinculoInicio>().Use<ServicoDeTrabalhadorSemVinculoInicio>();
            For<IServicoDeTrabalhadorSemVinculoTermino>().Use<ServicoDeTrabalhadorSemVinculoTermino>();
            For<IServicoDeDesligamento>().Use<ServicoDeDesligamento>();
            For<IServicoDeExclusao>().Use<ServicoDeExclusao>();
            For<IServicoDeRemuneracaoDeTrabalhador>().Use<ServicoDeRemuneracaoDeTrabalhador>();
            For<IServicoDeRemuneracaoDeServidor>().Use<ServicoDeRemuneracaoDeServidor>();
            For<IServicoDeAfastamentoTemporario>().Use<ServicoDeAfastamentoTemporario>();
        
        }
    }
}

namespace Inicializador
{
    using Dados.InformacoesDoEmpregador.Versao_2_4_01.Repositorios;
    using Dados.Estabelecimentos.Versao_2_4_01.Repositorios;
    using Dados.Rubricas.Versao_2_4_01.Repositorios;
    using Dados.LotacoesTributarias.Versao_2_4_01.Repositorios;
    using Dados.Cargos.Versao_2_4_01.Repositorios;
    using Dados.Funcoes.Versao_2_4_01.Repositorios;
    using Dados.Horarios.Versao_2_4_01.Repositorios;
    using Dados.ProcessosAdministrativos.Versao_2_4_01.Repositorios;
    using Dominio.InformacoesDoEmpregador.Versao_2_4_01.Repositorios;
    using Dominio.Estabelecimentos.Versao_2_4_01.Repositorios;
    using Dominio.Rubricas.Versao_2_4_01.Repositorios;
    using Dominio.LotacoesTributarias.Versao_2_4_01.Repositorios;
    using Dominio.Cargos.Versao_2_4_01.Repositorios;
    using Dominio.Funcoes.Versao_2_4_01.Repositorios;
    using Dominio.Horarios.Versao_2_4_01.Repositorios;
    using Dominio.ProcessosAdministrativos.Versao_2_4_01.Repositorios;
    using Dominio.InformacoesDoEmpregador.Versao_2_4_01.Servicos;
    using Dominio.Estabelecimentos.Versao_2_4_01.Servicos;
    using Dominio.Rubricas.Versao_2_4_01.Servicos;
    using Dominio.LotacoesTributarias.Versao_2_4_01.Servicos;
    using Dominio.Cargos.Versao_2_4_01.Servicos;
    using Dominio.Funcoes.Versao_2_4_01.Servicos;
    using Dominio.Horarios.Versao_2_4_01.Servicos;
    using Dominio.ProcessosAdministrativos.Versao_2_4_01.Servicos;

    /// <summary>
    /// Binds the types for version 1.2.1 from the Versao_2_4_01 namespaces. It covers eight
    /// repository and service pairs, the same subjects as Registrar_1_2_0 except CarreirasPublicas,
    /// which has no binding here.
    /// </summary>
    public class Registrar_1_2_1 : StructureMap.Configuration.DSL.Registry
    {
        public Registrar_1_2_1()
        {
            // FabricaDeServico_1_2_1 is the singleton factory for this version, registered the
            // same way as in the other three registries.
            For<IFabricaDeServico>().Singleton().Use<FabricaDeServico_1_2_1>();

            For<IRepositorioDeInformacoesDoEmpregador>().Use<RepositorioDeInformacoesDoEmpregador>();
            For<IRepositorioDeEstabelecimento>().Use<RepositorioDeEstabelecimento>();
            For<IRepositorioDeRubrica>().Use<RepositorioDeRubrica>();
            For<IRepositorioDeLotacaoTributaria>().Use<RepositorioDeLotacaoTributaria>();
            For<IRepositorioDeCargo>().Use<RepositorioDeCargo>();
            For<IRepositorioDeFuncao>().Use<RepositorioDeFuncao>();
            For<IRepositorioDeHorario>().Use<RepositorioDeHorario>();
            For<IRepositorioDeProcessoAdministrativo>().Use<RepositorioDeProcessoAdministrativo>();
         

            // The service bindings follow the same order and the same eight subjects as the
            // repository bindings above them.
            For<IServicoDeInformacoesDoEmpregador>().Use<ServicoDeInformacoesDoEmpregador>();
            For<IServicoDeEstabelecimento>().Use<ServicoDeEstabelecimento>();
            For<IServicoDeRubrica>().Use<ServicoDeRubrica>();
            For<IServicoDeLotacaoTributaria>().Use<ServicoDeLotacaoTributaria>();
            For<IServicoDeCargo>().Use<ServicoDeCargo>();
            For<IServicoDeFuncao>().Use<ServicoDeFuncao>();
            For<IServicoDeHorario>().Use<ServicoDeHorario>();
            For<IServicoDeProcessoAdministrativo>().Use<ServicoDeProcessoAdministrativo>();
        }
    }
}
