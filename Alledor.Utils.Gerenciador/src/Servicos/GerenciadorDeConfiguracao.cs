/*
 * Reads and rewrites the settings of a web application and of its calculation service, each method
 * working on files under an application directory that the caller passes in. The web.config is
 * opened through ConfigurationManager for the authentication, SMTP, connection-string and
 * appSettings values. Other settings go to XML files written with XmlSerializer, to plain-text
 * files holding one URL, or to an XML config under bin that is edited node by node. Windows
 * services from a fixed list are looked up with ServiceController, started or stopped, and
 * installed from their executables with AssemblyInstaller. Helper objects built once in the
 * constructor supply every file name, section name, key prefix and connection-string format, and
 * the connection name given there picks the one entry that is read, saved and used to fetch the
 * schema when mapping files are rewritten.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web.Configuration;
using System.Net.Configuration;
using Alledor.Utils.Base.Configuracao;
using Alledor.Utils.Base.Entidades.Enumeradores;
using Alledor.Utils.Base.Entidades;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Configuration.Install;
using System.ServiceProcess;
using Alledor.Utils.Base;

namespace Alledor.Utils.Gerenciador.Servicos
{
    /// <summary>
    /// Holds no file handles or cached configuration between calls: each public method opens the
    /// file it needs, works on it and closes it, so two instances pointed at the same directory see
    /// each other's saved changes on their next call.
    /// </summary>
    public class GerenciadorDeConfiguracao
    {
        #region Propriedades protected

        /// <summary>
        /// Nome da conexão que deve servir como padrão
        /// </summary>
        protected string NomeDaConexao { get; set; }

        /// <summary>
        /// Seções das configurações do sistema
        /// </summary>
        protected SecoesGerais Secoes { get; private set; }
        /// <summary>
        ///  Arquivos web padrão do sistema
        /// </summary>
        protected ArquivosWeb ArquivosWeb { get; private set; }

        /// <summary>
        /// Classe que monta a coluna Value das connection strings
        /// </summary>
        protected ValorConexao MontadorConexao { get; private set; }

        /// <summary>
        ///  Chaves do App.Config que são utilizadas pelo sistema
        /// </summary>
        protected ChavesDeConfigDasAplicacoes ChavesDeConfig { get; private set; }

        /// <summary>
        /// ID identificador do Serviço que está Iniciando ou Parando o Serviço
        /// </summary>
        private const string csIniciarServico = "I";
        /// <summary>
        /// ID identificador da operação de parar o Serviço; a registered service that is running
        /// and can stop is stopped when ExisteServico receives this value.
        /// </summary>
        private const string csPararServico = "P";


        #endregion Propriedades protected

        #region Construtores

        /// <summary>
        /// Cria uma nova instância de GerenciadorDeConfiguracao
        /// </summary>
        /// <param name="nomeDaConexao">Nome da conexão padrão</param>
        public GerenciadorDeConfiguracao(string nomeDaConexao)
        {
            // Compared with == against each connection entry's Name in BuscarConexao and
            // SalvarConnectionStrings, so the match is exact and case-sensitive.
            this.NomeDaConexao = nomeDaConexao;
            // These helpers are only assigned here (their setters are private), so every method
            // sees the same file names, section names and key prefixes for the life of the
            // instance.
            this.Secoes = new SecoesGerais();
            this.ArquivosWeb = new ArquivosWeb();
            this.MontadorConexao = new ValorConexao();
            this.ChavesDeConfig = new ChavesDeConfigDasAplicacoes();
        }
        #endregion Construtores

        #region Métodos protected
        /// <summary>
        /// Retorna o acesso da configuração para a solution
        /// </summary>
        /// <param name="arquivo">Diretório da solution</param>
        /// <param name="arquivoConfig">Arquivo de configuração no diretório (web.config quando omitido)</param>
        /// <returns>Configuração</returns>
        private Configuration Config(string arquivo, string arquivoConfig = null)
        {
            // Builds the path as the directory, one backslash and the file name (the web.config
            // name from ArquivosWeb unless another is given), e.g. "C:\App" gives "C:\App\"
            // followed by that name.
            // ConfigurationUserLevel.None opens it without any per-user configuration layered on
            // top. Each call returns a fresh Configuration object, so a change only reaches disk
            // when Save is called on that same object.
            return ConfigurationManager.OpenMappedExeConfiguration(
                    new ExeConfigurationFileMap { ExeConfigFilename = string.Format("{0}\\{1}", arquivo, arquivoConfig ?? this.ArquivosWeb.WebConfig) },
                    ConfigurationUserLevel.None);
        }
        #endregion Métodos protected

        #region Métodos Públicos

        /// <summary>
        /// Maps the application's own authentication choice onto the ASP.NET mode in web.config and
        /// saves; returns true on success and throws a wrapped Exception otherwise.
        /// </summary>
        public bool SalvarAuthentication(string dirApp, ModoDeAutenticacao modo)
        {
            try
            {
                Configuration webConfig = Config(dirApp);

                // The section is found by the name held in Secoes and cast to
                // AuthenticationSection; if the lookup fails, the error surfaces in the assignment
                // below and is wrapped by the catch.
                AuthenticationSection authSection = (AuthenticationSection)webConfig.GetSection(Secoes.Autenticacao);
                switch (modo)
                {
                    // None turns ASP.NET authentication off for the application.
                    case ModoDeAutenticacao.Nenhum:
                        authSection.Mode = AuthenticationMode.None;
                        break;

                    case ModoDeAutenticacao.Windows:
                        authSection.Mode = AuthenticationMode.Windows;
                        break;

                    // Both form-based choices store the same Forms mode, so BuscarAuthentication
                    // cannot tell them apart afterwards.
                    case ModoDeAutenticacao.FormsWebSRH:
                    case ModoDeAutenticacao.FormsCustom:
                        authSection.Mode = AuthenticationMode.Forms;
                        break;
                    // Any other value leaves the current mode untouched, but the file is still
                    // saved below.
                    default:
                        break;
                }
                // Modified writes back only the properties changed on this object, leaving the
                // rest of web.config as it was.
                webConfig.Save(ConfigurationSaveMode.Modified);

                return true;
            }
            catch (Exception ex)
            {
                // The original error stays reachable as InnerException; callers only see the fixed
                // message at the top level.
                throw new Exception("Não foi possível salvar as configurações de Autenticação.", ex);
            }
        }

        /// <summary>
        /// Returns the ASP.NET AuthenticationMode as stored, not the application's own enum, so a
        /// Forms result can stand for either form-based choice given to SalvarAuthentication.
        /// </summary>
        public AuthenticationMode BuscarAuthentication(string dirApp)
        {
            try
            {
                Configuration webConfig = Config(dirApp);

                AuthenticationSection authSection = (AuthenticationSection)webConfig.GetSection(Secoes.Autenticacao);
                return authSection.Mode;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível buscar as configurações de Autenticação.", ex);
            }
        }

        /// <summary>
        /// Salva as configurações do Acerto do Ponto/Cliente
        /// </summary>
        /// <param name="dirApp">Diretório da aplicação</param>
        /// <param name="pConfigCalculoFA">Configurações</param>
        /// <returns>True ou False</returns>
        public bool SalvarConfigClienteCalculoFA(string dirApp, ConfiguracaoDoCalculoFa pConfigCalculoFA)
        {
            try
            {
                // Loads the current Settings (or a new default object when the file is absent) so
                // that fields not assigned below keep whatever the file already held.
                Settings settings = BuscarSettings(dirApp);

                // Only TipoDeCalculoFa.FA turns remote calculation on; every other type stores
                // Nao. BuscarConfigClienteCalculoFA maps these two values back the other way.
                settings.CalculoFARemoto.CalcularRemoto = (pConfigCalculoFA.TipoDoCalculo == TipoDeCalculoFa.FA) ? CalcularRemoto.Sim : CalcularRemoto.Nao;
                settings.CalculoFARemoto.IPServidor = pConfigCalculoFA.IpDoServidor;
                // Stored as the enum's name; BuscarConfigClienteCalculoFA reads HTTP only when the
                // text equals HTTP's name exactly, and anything else as TCP.
                settings.CalculoFARemoto.TipoDeConexao = pConfigCalculoFA.TipoDeConexao.ToString();
                settings.CalculoFARemoto.GrupoDeAcesso = "";
                settings.CalculoFARemoto.GerarArquivosCalculo = pConfigCalculoFA.GerarArqCalculo.ToString();
                // Numbers are kept as text in Settings; the reader turns non-numeric text back
                // into 0.
                settings.CalculoFARemoto.Porta = Convert.ToString(pConfigCalculoFA.Porta);
                settings.CalculoFARemoto.DiretorioDoConsole = pConfigCalculoFA.DiretorioDoConsole;
                settings.CalculoFARemoto.DiretorioDoConsoleGeracaoDeAcesso = pConfigCalculoFA.DiretorioDoConsoleGeracaoDeAcesso;
                // This wait time is always written as "0", whatever the caller's configuration
                // object holds.
                settings.CalculoFARemoto.TempoAguardDepCalc = Convert.ToString(0);
                settings.CalculoFARemoto.DiretorioMapsCalculo = pConfigCalculoFA.DiretorioDosMaps;
                settings.CalculoFARemoto.DiretorioLogCalculo = pConfigCalculoFA.DiretorioDeLogs;
                settings.CalculoFARemoto.TempoLimiteExecConsole = Convert.ToString(pConfigCalculoFA.TempoLimiteExecConsole);

                // Rewrites the whole settings file from the object loaded above plus the changes
                // just made.
                SalvarSettings(dirApp, settings);

                return true;
            }
            catch (Exception ex)
            {
                // Unlike the authentication methods, the inner message is copied into the outer
                // one as well.
                throw new Exception("Não foi possível salvar as configurações do Acerto do Ponto/Cliente. Erro: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// The single name serves both as the Windows service name looked up in ExisteServico and
        /// as the executable name RegistrarServicosPortal expects under bin.
        /// </summary>
        private string[] GetListaServicos()
        {
            return new System.String[1] { "CalculoFARemoto" };
        }

        /// <summary>
        /// Paraliza os Serviços do Acerto do Ponto para que os arquivos fiquem sem lock no sistema de arquivos
        /// </summary>
        /// <param name="psDirApp">Diretório da aplicação</param>
        /// <returns>True ou False</returns>
        public bool PararServicosPortal(string psDirApp)
        {
            try
            {
                // Every listed service is asked to stop; the result of ExisteServico is ignored,
                // so a service that isn't registered is skipped without error.
                System.String[] sAListaServicos = GetListaServicos();

                for (int i = 0; i < sAListaServicos.Length; i++)
                {
                    // ServiceController.Stop only sends the request and returns, so the service
                    // may still be stopping when this method returns true.
                    this.ExisteServico(sAListaServicos[i], psDirApp, GerenciadorDeConfiguracao.csPararServico);
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível parar os serviços do Acerto do Portal. Erro: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Inicia os Serviços do Acerto do Ponto
        /// </summary>
        /// <param name="psDirApp">Diretório da aplicação</param>
        /// <returns>True ou False</returns>
        public bool IniciarServicosPortal(string psDirApp)
        {
            try
            {
                // Mirrors PararServicosPortal: each listed service is started only if it is
                // currently Stopped, and missing services are skipped.
                System.String[] sAListaServicos = GetListaServicos();

                for (int i = 0; i < sAListaServicos.Length; i++)
                {
                    // Start returns once the request is sent; ExisteServico swallows any failure,
                    // so true here does not prove the service came up.
                    this.ExisteServico(sAListaServicos[i], psDirApp, GerenciadorDeConfiguracao.csIniciarServico);
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível iniciar os serviços do Acerto do Portal. Erro: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Registra os Serviços do Acerto do Ponto caso não existam no Windows
        /// </summary>
        /// <param name="psDirApp">Diretório da aplicação</param>
        /// <returns>True ou False</returns>
        public bool RegistrarServicosPortal(string psDirApp)
        {
            try
            {
                System.String[] sAListaServicos = GetListaServicos();

                // Holds the executable path for the service being checked in the current pass of
                // the loop.
                System.String sDirServico = System.String.Empty;
                for (int i = 0; i < sAListaServicos.Length; i++)
                {
                    // Example: directory "C:\Portal" and service "CalculoFARemoto" give
                    // "C:\Portal\bin\CalculoFARemoto.exe".
                    sDirServico = psDirApp + @"\bin\" + sAListaServicos[i] + ".exe";
                    // A service whose executable isn't present is skipped silently, and the method
                    // still returns true.
                    if (System.IO.File.Exists(sDirServico))
                    {
                        // Only when no installed service has this exact name is the executable
                        // installed; a service that exists is left registered and untouched.
                        if (!this.ExisteServico(sAListaServicos[i], psDirApp, System.String.Empty))
                        {
                            // Installation registers the service but does not start it;
                            // IniciarServicosPortal must be called afterwards for that.
                            this.InstalarServico(sDirServico);
                        }
                    }
                }


                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível registar os serviços do Portal. Erro: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Registra o serviço informado no Windows
        /// </summary>
        /// <param name="psCaminhoDoServico">Caminho onde está o arquivo Service.exe</param>
        /// <returns>True ou False</returns>
        private bool InstalarServico(string psCaminhoDoServico)
        {
            try
            {
                System.String[] sAListaArgumentos = { "" };
                // AssemblyInstaller loads the executable and runs the installer classes it
                // contains, which register the Windows service.
                AssemblyInstaller oAssemblyInstaller = new AssemblyInstaller(psCaminhoDoServico, sAListaArgumentos);
                // With UseNewContext set, the installer creates its own InstallContext for this
                // run instead of reusing one passed in.
                oAssemblyInstaller.UseNewContext = true;
                // Install and then Commit are called in that order with no saved state; if Install
                // throws, Commit is never reached and the exception is wrapped below with the
                // method name as a prefix.
                oAssemblyInstaller.Install(null);
                oAssemblyInstaller.Commit(null);

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("InstalarServico: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Verifica se um serviço existe no Windows
        /// </summary>
        /// <param name="psNomeServico">Nome do servico</param>
        /// <param name="psDirService">Caminho onde está o arquivo Serviço.exe</param>
        /// <param name="psOper">I:Iniciar, P:Paralizar</param>
        /// <returns>True ou False</returns>
        private bool ExisteServico(System.String psNomeServico, System.String psDirService, System.String psOper)
        {
            // Becomes true as soon as a service with the given name is seen, and stays true even
            // if the start or stop that follows fails.
            bool bRetorno = false;

            try
            {
                ServiceController[] oListaServicos;
                // Lists the services registered on the local machine; names are compared with ==,
                // so the match is exact and case-sensitive.
                oListaServicos = ServiceController.GetServices();

                if (oListaServicos != null)
                {
                    foreach (ServiceController oServico in oListaServicos)
                    {
                        if (oServico.ServiceName == psNomeServico)
                        {
                            bRetorno = true;
                            // Starting happens only from Stopped; a service that is paused,
                            // starting or stopping is left as it is.
                            if (psOper == GerenciadorDeConfiguracao.csIniciarServico && oServico.Status == ServiceControllerStatus.Stopped)
                            {
                                oServico.Start();
                            }
                            else if (psOper == GerenciadorDeConfiguracao.csPararServico
                                && oServico.Status == ServiceControllerStatus.Running
                                && oServico.CanStop)
                            {
                                oServico.Stop();
                            }
                        }
                    }
                }
                return bRetorno;
            }
            catch
            {
                // Any failure, such as lacking rights to start or stop a service, returns the
                // existence flag found so far instead of throwing, so callers never see these
                // errors.
                return bRetorno;
            }
        }

        /// <summary>
        /// Busca as configurações do Acerto do Ponto/Client
        /// </summary>
        /// <param name="dirApp">Diretório da aplicação</param>
        /// <returns>As configurações</returns>
        public ConfiguracaoDoCalculoFa BuscarConfigClienteCalculoFA(string dirApp)
        {
            try
            {
                // When the settings file is missing, BuscarSettings returns a new default Settings
                // object instead of failing.
                Settings settings = BuscarSettings(dirApp);


                var retorno = new ConfiguracaoDoCalculoFa();

                retorno.DiretorioDeLogs = settings.CalculoFARemoto.DiretorioLogCalculo;
                retorno.DiretorioDoConsole = settings.CalculoFARemoto.DiretorioDoConsole;
                retorno.DiretorioDoConsoleGeracaoDeAcesso = settings.CalculoFARemoto.DiretorioDoConsoleGeracaoDeAcesso;
                retorno.DiretorioDosMaps = settings.CalculoFARemoto.DiretorioMapsCalculo;
                retorno.IpDoServidor = settings.CalculoFARemoto.IPServidor;

                // TryParse only checks that the text is a valid int; the value is then converted
                // again. Example: "8080" gives 8080, while "", "abc" or a number beyond int range
                // gives 0.
                int numero;
                if (int.TryParse(settings.CalculoFARemoto.Porta, out numero))
                {
                    retorno.Porta = Convert.ToInt32(settings.CalculoFARemoto.Porta);
                }
                else
                {
                    retorno.Porta = 0;
                }

                // Same rule as the port: text that doesn't parse as an int becomes 0.
                if (int.TryParse(settings.CalculoFARemoto.TempoLimiteExecConsole, out numero))
                {
                    retorno.TempoLimiteExecConsole = Convert.ToInt32(settings.CalculoFARemoto.TempoLimiteExecConsole);
                }
                else
                {
                    retorno.TempoLimiteExecConsole = 0;
                }

                // The comparison is exact and case-sensitive, so "http" or an empty value both
                // come back as TCP.
                retorno.TipoDeConexao = settings.CalculoFARemoto.TipoDeConexao == TipoDeConexaoServCalculo.HTTP.ToString() ? TipoDeConexaoServCalculo.HTTP : TipoDeConexaoServCalculo.TCP;
                // Only Sim maps to FA; any other stored value reads as PROPRIO.
                retorno.TipoDoCalculo = settings.CalculoFARemoto.CalcularRemoto == CalcularRemoto.Sim ? TipoDeCalculoFa.FA : TipoDeCalculoFa.PROPRIO;
                retorno.GerarArqCalculo = settings.CalculoFARemoto.GerarArquivosCalculo == GerarArquivosCalculo.Sim.ToString() ? GerarArquivosCalculo.Sim : GerarArquivosCalculo.Nao;
                return retorno;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível buscar as configurações do Acerto do Ponto/Cliente. Erro: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Salva as configurações do Acerto do Ponto/Server
        /// </summary>
        /// <param name="dirApp">Diretório da aplicação</param>
        /// <param name="pConfigCalculoFA">Configurações</param>
        /// <returns>True ou False</returns>
        public bool SalvarConfigServidorCalculoFA(string dirApp, ConfiguracaoDoCalculoFa pConfigCalculoFA)
        {
            try
            {
                // Reads the current values from the server config so the object handed to the save
                // below starts from what is on disk.
                SettingsServidorCalculoFA settingsServerCalculoFA = BuscarConfigServidorCalculoFA(dirApp);

                // Only these keys, plus the file-generation flag below, are taken from the caller;
                // the rest of the loaded object passes through unchanged.
                settingsServerCalculoFA.configuration.appSettings.CalculoFAGrupoDeAcesso = "";
                settingsServerCalculoFA.configuration.appSettings.CalculoFARemotoDirLog = pConfigCalculoFA.DiretorioDeLogs;
                settingsServerCalculoFA.configuration.appSettings.CalculoFARemotoPorta = Convert.ToString(pConfigCalculoFA.Porta);
                settingsServerCalculoFA.configuration.appSettings.CalculoFATipoDeConexao = pConfigCalculoFA.TipoDeConexao.ToString();

                // A file-generation flag whose text form is blank is replaced by Nao's name; any
                // other value is stored by its name.
                if (pConfigCalculoFA.GerarArqCalculo.ToString().Trim() == System.String.Empty)
                {
                    settingsServerCalculoFA.configuration.appSettings.CalculoFAGerarArquivosCalculo = GerarArquivosCalculo.Nao.ToString();
                }
                else
                {
                    settingsServerCalculoFA.configuration.appSettings.CalculoFAGerarArquivosCalculo = pConfigCalculoFA.GerarArqCalculo.ToString();
                }

                // The save edits only existing appSettings entries in the server config; the
                // object's other contents are not written.
                SalvarSettingsServidorCalculoFA(dirApp, settingsServerCalculoFA);

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível salvar as configurações do Acerto do Ponto/Servidor. Erro: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Busca as configurações do Acerto do Ponto/Server
        /// </summary>
        /// <param name="dirApp">Diretório da aplicação</param>
        /// <returns>As configurações</returns>
        public SettingsServidorCalculoFA BuscarConfigServidorCalculoFA(string dirApp)
        {
            try
            {
                // Adds only an error message of its own; the lookup and its defaults come from
                // BuscarSettingsServidorCalculoFA.
                return BuscarSettingsServidorCalculoFA(dirApp);
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível buscar as configurações do Acerto do Ponto/Servidor. Erro: " + ex.Message, ex);
            }
        }


        /// <summary>
        /// Salva as configurações de Authentication no Ponto
        /// </summary>
        /// <param name="dirApp">Diretório da aplicação</param>
        /// <param name="config">Configurações de autenticação</param>
        /// <returns></returns>
        public bool SalvarAuth(string dirApp, ConfiguracaoDeAutenticacao config)
        {
            try
            {
                // StreamWriter creates the file or truncates an existing one, so the XML written
                // replaces the whole previous content; the using block closes the file even if
                // serialization throws.
                using (var sw = new StreamWriter(string.Format(@"{0}\{1}", dirApp, ArquivosWeb.AutenticacaoSrhWeb)))
                {
                    var ser = new XmlSerializer(typeof(ConfiguracaoDeAutenticacao));
                    ser.Serialize(sw, config);
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível salvar as configurações de Autenticação.", ex);
            }
        }

        /// <summary>
        /// Busca as configurações de Authentication no Ponto
        /// </summary>
        /// <param name="dirApp">Diretorio da aplicação</param>
        /// <returns>As configurações</returns>
        public ConfiguracaoDeAutenticacao BuscarAuth(string dirApp)
        {
            // Starts with a default object that is returned when deserialization yields null; a
            // missing file, unlike in BuscarSettings, makes StreamReader throw, which surfaces as
            // the wrapped exception below.
            ConfiguracaoDeAutenticacao resultados = new ConfiguracaoDeAutenticacao();

            try
            {
                using (var sr = new StreamReader(string.Format(@"{0}\{1}", dirApp, ArquivosWeb.AutenticacaoSrhWeb)))
                {
                    var ser = new XmlSerializer(typeof(ConfiguracaoDeAutenticacao));
                    var obj = ser.Deserialize(sr);

                    if (obj != null)
                        resultados = (ConfiguracaoDeAutenticacao)obj;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível obter os valores das configurações de Autenticação.", ex);
            }

            return resultados;
        }

        /// <summary>
        /// Salva as configurações de SMTP no Ponto - web.config
        /// </summary>
        /// <param name="dirAplicacao">Diretório da aplicação</param>
        /// <param name="de">Email Remetente</param>
        /// <param name="host">Host</param>
        /// <param name="porta">Porta</param>
        /// <param name="credenciaisPadrao">Credenciais Padrões</param>
        /// <param name="habilitaSsl">SSL Ativado</param>
        /// <param name="usuario">Usuário</param>
        /// <param name="senha">Senha</param>
        /// <returns></returns>
        public bool SalvarSmtp(string dirAplicacao, string de, string host, int porta, bool credenciaisPadrao, bool habilitaSsl, string usuario, string senha)
        {
            try
            {
                Configuration webConfig = Config(dirAplicacao);

                // The section is located by the name held in Secoes and cast to SmtpSection; every
                // network value below is overwritten, including blank user name or password values
                // passed by the caller.
                SmtpSection smtpSection = (SmtpSection)webConfig.GetSection(Secoes.Smtp);

                smtpSection.From = de;
                smtpSection.Network.Host = host;
                smtpSection.Network.Port = porta;
                smtpSection.Network.DefaultCredentials = credenciaisPadrao;
                smtpSection.Network.EnableSsl = habilitaSsl;
                smtpSection.Network.UserName = usuario;
                smtpSection.Network.Password = senha;

                // Only the changed SMTP attributes are written back; other sections of web.config
                // keep their content.
                webConfig.Save(ConfigurationSaveMode.Modified);

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível salvar as configurações do E-mail.", ex);
            }
        }
        /// <summary>
        /// Busca as configurações de SMTP no Ponto - web.config
        /// </summary>
        /// <param name="dirAplicacao">Diretório da aplicação</param>
        /// <returns></returns>
        public ConfiguracaoDeSmtp BuscarSmtp(string dirAplicacao)
        {
            // Reads the same seven values that SalvarSmtp writes, so a save followed by this call
            // returns what was passed in.
            ConfiguracaoDeSmtp resultados = new ConfiguracaoDeSmtp();

            try
            {
                Configuration webConfig = Config(dirAplicacao);

                SmtpSection smtpSection = (SmtpSection)webConfig.GetSection(Secoes.Smtp);

                resultados.De = smtpSection.From;
                resultados.Host = smtpSection.Network.Host;
                resultados.Porta = smtpSection.Network.Port;
                resultados.CredemciaisPadrao = smtpSection.Network.DefaultCredentials;
                resultados.HabilitarSsl = smtpSection.Network.EnableSsl;
                resultados.Usuario = smtpSection.Network.UserName;
                resultados.Senha = smtpSection.Network.Password;

            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível obter os valores das configurações de E-mail.", ex);
            }

            return resultados;
        }

        /// <summary>
        /// Retorna o arquivo de URL
        /// </summary>
        /// <param name="arquivo">Nome do arquivo</param>
        /// <param name="caminho">Caminho que deve ser utilizado</param>
        /// <returns></returns>
        private string MontarArquivoConfiguracao(string arquivo, string caminho = "")
        {
            // An empty or null path returns the bare file name, which then resolves against the
            // process's current directory. Otherwise one backslash is added only when the path
            // lacks it, so "C:\App" and "C:\App\" both give "C:\App\" plus the file name.
            string retorno = arquivo;

            if (!string.IsNullOrEmpty(caminho))
            {
                if (caminho.EndsWith(@"\"))
                    retorno = string.Format(@"{0}{1}", caminho, retorno);
                else
                    retorno = string.Format(@"{0}\{1}", caminho, retorno);
            }
            return retorno;
        }

        /// <summary>
        /// Salva as configurações de caminhos de URL da Solicitação
        /// </summary>
        /// <param name="urlSolicitacoes">Caminho da URL</param>
        /// <param name="caminhoAppPortal">Caminho do Arquivo onde deve ser salvado</param>
        /// <returns></returns>
        public bool SalvarUrlSolicitacoes(string urlSolicitacoes, string caminhoAppPortal)
        {
            // Called before the try block, so a rejected URL reaches the caller as the validation
            // exception itself, not wrapped.
            this.ValidarUrl(urlSolicitacoes);

            string arquivo = MontarArquivoConfiguracao(this.ArquivosWeb.UrlSolicitacoes, caminhoAppPortal);
            try
            {

                // Opening the writer truncates the file before any branch runs, and each branch
                // writes the URL.
                using (StreamWriter sw = new StreamWriter(arquivo))
                {
                    if (urlSolicitacoes.EndsWith(ArquivosWeb.Solicitacoes))
                        sw.Write(urlSolicitacoes);
                    else if (urlSolicitacoes.EndsWith(@"/") && !urlSolicitacoes.Contains(ArquivosWeb.Solicitacoes))
                        sw.Write(string.Format("{0}{1}", urlSolicitacoes, ArquivosWeb.Solicitacoes));
                    else if (!urlSolicitacoes.Contains(ArquivosWeb.Solicitacoes))
                        sw.Write(string.Format(@"{0}/{1}", urlSolicitacoes, ArquivosWeb.Solicitacoes));
                    else
                        sw.Write(urlSolicitacoes);
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível especificar o caminho das Solicitações para o Portal.", ex);
            }
        }
        /// <summary>
        /// Busca as configurações de caminhos de URL da Solicitação
        /// </summary>
        /// <param name="caminhoAppPortal">Caminho do Arquivo onde deve ser pesquisado</param>
        /// <returns>As configurações</returns>
        public string BuscarUrlSolicitacoes(string caminhoAppPortal)
        {
            try
            {
                string arquivo = MontarArquivoConfiguracao(this.ArquivosWeb.UrlSolicitacoes, caminhoAppPortal);

                using (StreamReader sr = new StreamReader(arquivo))
                {
                    // Returns the file's full content unchanged; the save methods use Write, not
                    // WriteLine, so no line break is added to the URL.
                    return sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível obter a configuração de URL das Solicitações.", ex);
            }
        }

        /// <summary>
        /// Faz a validação básica da URL
        /// </summary>
        /// <param name="url"></param>
        private void ValidarUrl(string url)
        {
            if (url.ToLower().Contains("localhost"))
                throw new Exception("A url deve ser informada com o nome do computador ao invés de localhost");
        }

        /// <summary>
        /// Salva as configurações de caminhos de URL do Portal
        /// </summary>
        /// <param name="urlPortal">Caminho da URL</param>
        /// <param name="caminhoAppSolicitacoes">Caminho do Arquivo onde deve ser salvado</param>
        /// <returns></returns>
        public bool SalvarUrlPortal(string urlPortal, string caminhoAppSolicitacoes)
        {
            this.ValidarUrl(urlPortal);
            // Unlike SalvarUrlSolicitacoes, the portal URL is written exactly as given, with no
            // segment appended.
            string arquivo = MontarArquivoConfiguracao(this.ArquivosWeb.UrlPortal, caminhoAppSolicitacoes);

            try
            {
                using (StreamWriter sw = new StreamWriter(arquivo))
                {
                    sw.Write(urlPortal);
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível especificar o caminho do Portal para as Solicitações.", ex);
            }
        }
        /// <summary>
        /// Busca as configurações de caminhos de URL do Portal 
        /// </summary>
        /// <param name="caminhoAppSolicitacoes">Caminho do Arquivo onde deve ser pesquisado</param>
        /// <returns>As configurações</returns>
        public string BuscarUrlPortal(string caminhoAppSolicitacoes)
        {
            try
            {
                string arquivo = MontarArquivoConfiguracao(ArquivosWeb.UrlPortal, caminhoAppSolicitacoes);

                using (StreamReader sr = new StreamReader(arquivo))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível obter a configuração de URL do Portal.", ex);
            }
        }
        /// <summary>
        /// Busca o arquivo de erros registrado no app.config
        /// </summary>
        /// <param name="diretorioApp">diretório do app.config</param>
        /// <returns>Arquivo de erro abre "Arquivo.ext"</returns>
        public string BuscarArquivoDeErros(string diretorioApp)
        {
            try
            {
                // The error-file name is read from the appSettings of the same web.config used
                // elsewhere; the normalised directory below only appears in the error message.
                var configAppConfig = Config(diretorioApp);

                string diretorio = diretorioApp;
                if (!diretorio.EndsWith(@"\"))
                    diretorio = string.Format(@"{0}\", diretorio);

                // The key name comes from ChavesDeConfig; only the stored value is returned, not a
                // full path.
                string arquivoDeErros = configAppConfig.AppSettings.Settings[ChavesDeConfig.ArquivoDeErros].Value;

                // An empty value raises ArgumentNullException, which the catch below wraps like
                // every other failure, so callers see only the generic message at the top level.
                if (string.IsNullOrEmpty(arquivoDeErros))
                    throw new ArgumentNullException("arquivoDeErros", string.Format("Não foi possível encontrar o nome do arquivo de erros em {0}", diretorio));

                return arquivoDeErros;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível obter as configurações do AppSettings.", ex);
            }
        }

        /// <summary>
        /// Busca os nomes de todos os diretorios especificados nas configurações
        /// </summary>
        /// <param name="diretorioApp">Caminho da aplicação onde o arquivo pode ser encontrado</param>
        /// <returns>Coleção de caminhos físicos das configurações</returns>
        public List<string> BuscarDiretorios(string diretorioApp)
        {
            try
            {
                // Collects one full path per matching key, in the order AllKeys returns them; with
                // no matching keys an empty list is returned.
                List<string> diretorios = new List<string>();

                var configAppConfig = Config(diretorioApp);

                // A trailing backslash is ensured so that each stored value can be appended
                // directly as a relative folder.
                string diretorio = diretorioApp;
                if (!diretorio.EndsWith(@"\"))
                    diretorio = string.Format(@"{0}\", diretorio);

                foreach (string chave in configAppConfig.AppSettings.Settings.AllKeys)
                {
                    // A key counts when it begins with the configured prefix (case-sensitive).
                    // Example: directory "C:\App", a matching key with value "Logs" gives
                    // "C:\App\Logs".
                    if (chave.StartsWith(this.ChavesDeConfig.InicioDiretorios))
                        diretorios.Add(string.Format(@"{0}{1}", diretorio, configAppConfig.AppSettings.Settings[chave].Value));
                }

                return diretorios;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível obter as configurações do AppSettings.", ex);
            }
        }



        /// <summary>
        /// Busca os valores da conexão no Ponto - web.config
        /// </summary>
        /// <param name="dirAplicacao">Diretório da aplicação</param>
        /// <param name="arquivoConfig">Arquivo de configuração no diretório (web.config quando omitido)</param>
        /// <returns></returns>
        public ConexaoDeBancoDeDados BuscarConexao(string dirAplicacao, string arquivoConfig = null)
        {
            try
            {
                Configuration webConfig = Config(dirAplicacao, arquivoConfig);

                ConnectionStringSettings connString = null;
                // Takes the first entry whose name equals the constructor's connection name; later
                // entries with the same name are ignored.
                foreach (ConnectionStringSettings item in webConfig.ConnectionStrings.ConnectionStrings)
                {
                    if (item.Name == this.NomeDaConexao) //localizar a conexão com nomenclatura padrão de SRHConnectionString
                    {
                        connString = item;
                        break;
                    }
                }

                if (connString != null)
                {
                    var resultado = new ConexaoDeBancoDeDados();
                    resultado.Provider = connString.ProviderName;

                    // Refinar returns the connection string's parts by position, and the provider
                    // decides how positions are read: index 0 is always the server.
                    string[] valores = this.MontadorConexao.Refinar(connString.ConnectionString);
                    resultado.Servidor = valores[0];

                    //Oracle e SQL possuem chaves separadas, pois o Oracle não informa o banco de dados ao conectar
                    if (resultado.Provider == MontadorConexao.ProviderDeConxao(TipoDoBancoDeDados.Oracle))
                    {
                        resultado.Usuario = valores[1];
                        resultado.Senha = valores[2];
                        resultado.TipoBanco = TipoDoBancoDeDados.Oracle;
                    }
                    else
                    {
                        resultado.Banco = valores[1];
                        resultado.Usuario = valores[2];
                        resultado.Senha = valores[3];
                        resultado.TipoBanco = TipoDoBancoDeDados.SqlServer;
                    }

                    return resultado;
                }
                else
                    throw new Exception(string.Format("A conexão {0} não foi encontrada.", this.NomeDaConexao));
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível obter a configuração de conexão do banco de dados.", ex);
            }
        }

        /// <summary>
        /// Salva os valores da conexão no Ponto - web.config
        /// </summary>
        /// <param name="diretorioApp">Diretório da aplicação</param>
        /// <param name="arquivoConfig">Arquivo de configuração no diretório</param>
        /// <param name="tipoBanco">Provedor de banco de dados</param>
        /// <param name="servidor">Servidor</param>
        /// <param name="nomeBancoDeDados">Nome do banco de dados (Caso a conexão seja para SqlServer)</param>
        /// <param name="usuario">Usuário</param>
        /// <param name="senha">Senha</param>
        /// <returns></returns>
        public bool SalvarConnectionStrings(string diretorioApp, string arquivoConfig, TipoDoBancoDeDados tipoBanco, string servidor, string nomeBancoDeDados, string usuario, string senha)
        {
            try
            {
                var webConfig = Config(diretorioApp, arquivoConfig);
                ConnectionStringSettings connString = null;
                foreach (ConnectionStringSettings item in webConfig.ConnectionStrings.ConnectionStrings)
                {
                    // Only an existing entry with this name is updated; the method never adds a
                    // new connection string.
                    if (item.Name == this.NomeDaConexao) //localizar a conexão com nomenclatura padrão de SRHConnectionString
                    {
                        connString = item;
                        break;
                    }
                }
                if (connString != null)
                {
                    // The provider is set from the chosen database type so that BuscarConexao
                    // later reads the string with the matching layout.
                    connString.ProviderName = this.MontadorConexao.ProviderDeConxao(tipoBanco);
                    // For Oracle the database name argument is not used, because the Oracle string
                    // is built from server, user and password only.
                    if (tipoBanco == TipoDoBancoDeDados.Oracle)
                        connString.ConnectionString = this.MontadorConexao.StringDeConexaoOracle(servidor, usuario, senha);
                    else
                        connString.ConnectionString = this.MontadorConexao.StringDeConexaoSqlServer(servidor, nomeBancoDeDados, usuario, senha);

                    // Saves only the modified connection entry; the other connection strings and
                    // sections keep their content.
                    webConfig.Save(ConfigurationSaveMode.Modified);

                    return true;
                }
                else
                    throw new Exception(string.Format("Não foi possível encontrar a conexao {0} para salvar os valores.", this.NomeDaConexao));
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível salvar as configurações de Conexão.", ex);
            }
        }

        /// <summary>
        /// Salva os valores da conexão no web.config da aplicação
        /// </summary>
        public bool SalvarConnectionStrings(string diretorioApp, TipoDoBancoDeDados tipoBanco, string servidor, string nomeBancoDeDados, string usuario, string senha)
        {
            return SalvarConnectionStrings(diretorioApp, this.ArquivosWeb.WebConfig, tipoBanco, servidor, nomeBancoDeDados, usuario, senha);
        }

        /// <summary>
        /// Altera o schema dos arquivos xml de mapeamentos do LINQ com base no schema buscado na tabela RHPARAMETROSDIVERSOS
        /// </summary>
        /// <param name="arquivos">Lista de arquivos de mapeamentos que serão alterados</param>
        /// <param name="diretorio">Diretorio da aplicação (Onde está o web.config)</param>
        /// <param name="pastaDosMapeamentos">Pasta onde estão os arquivos de mapeamento</param>
        /// <param name="schemaAntigo">Schema que está atualmente no arquivo de mapeamento a ser alterado</param>
        /// <returns></returns>
        public bool TrocarSchemaDosMapeamentos(IList<string> arquivos, string diretorio, string pastaDosMapeamentos, string schemaAntigo)
        {
            // A null or empty list returns false at once without opening the database or any file;
            // otherwise the result is true or an exception.
            if (arquivos != null && arquivos.Count > 0)
            {
                try
                {
                    // The schema lookup uses the connection stored in web.config under this
                    // directory, so SalvarConnectionStrings must have written it first.
                    var conexao = BuscarConexao(diretorio);
                    if (conexao == null) throw new Exception("Conexão de banco de dados inválida.");

                    var db = new Base.BancoDeDados();
                    // Reads the schema name from a single parameter row; a null result stops the
                    // method before any file is touched.
                    var schema = db.ExecuteEscalar(db.CriarConexao(conexao), "Select CONTEUDOTEXTO From RHPARAMETROSDIVERSOS Where PARAMETRO = 'SCHEMA_BANCO' ");
                    if (schema == null) throw new Exception("Schema cadastrado no banco de dados inválido");

                    foreach (var arquivo in arquivos)
                    {
                        // The three parts are joined without separators, so the directory and
                        // folder must already end in a backslash, e.g. "C:\App\" + "Maps\" +
                        // "A.xml".
                        var arquivoAberto = string.Format(@"{0}{1}{2}", diretorio, pastaDosMapeamentos, arquivo);
                        string output = string.Empty;
                        // The whole file is read and its reader closed before the same path is
                        // reopened for writing, which truncates it.
                        using (StreamReader sr = new StreamReader(arquivoAberto))
                            output = sr.ReadToEnd();

                        // Plain text replacement of every occurrence of Schema="old" with
                        // Schema="new", using the schema value's text form. Attributes written
                        // with other spacing or quotes are not matched, and a file without the old
                        // schema is written back unchanged.
                        output = output.Replace(string.Format("Schema=\"{0}\"", schemaAntigo), string.Format("Schema=\"{0}\"", schema));

                        // Files are rewritten one at a time, so a failure partway leaves the
                        // earlier files already changed and the later ones untouched.
                        using (StreamWriter sw = new StreamWriter(arquivoAberto))
                        {
                            sw.Write(output);
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    throw new Exception("Não foi possível alterar o Schema dos mapeamentos.", ex);
                }
            }
            return false;
        }



        /// <summary>
        /// Serializa um objeto Settings
        /// </summary>
        /// <param name="dirApp">Local onde será salvo o arquivo</param>
        /// <param name="settings">Objeto Settings</param>
        /// <returns></returns>
        public bool SalvarSettings(string dirApp, Settings settings)
        {
            try
            {
                // Creates or truncates the settings file and writes the whole object, so fields
                // left unset in the object are written with their default values.
                using (StreamWriter sw = new StreamWriter(dirApp + @"\\" + ArquivosWeb.Settings))
                {
                    var ser = new XmlSerializer(typeof(Settings));
                    ser.Serialize(sw, settings);
                }

                return true;
            }
            catch (Exception)
            {
                // The thrown exception carries only this message; the original error is not
                // attached.
                throw new Exception("Não foi possível salvar as configurações gerais.");
            }
        }

        /// <summary>
        /// Retorna o objeto Settings
        /// </summary>
        /// <param name="dirApp">Local onde está o arquivo</param>
        /// <returns>Objeto Settings</returns>
        public Settings BuscarSettings(string dirApp)
        {
            Settings resultados = new Settings();

            var caminhoDoArquivo = dirApp + @"\\" + ArquivosWeb.Settings;
            try
            {
                // A missing file is not an error: a new default object is returned so a later
                // SalvarSettings can create the file.
                if (File.Exists(caminhoDoArquivo))
                {
                    using (var sr = new StreamReader(caminhoDoArquivo))
                    {
                        var ser = new XmlSerializer(typeof(Settings));
                        var obj = ser.Deserialize(sr);

                        // A null deserialization result keeps the default object instead of
                        // returning null.
                        if (obj != null)
                            resultados = (Settings)obj;
                    }
                }
                else
                    return resultados; //caso não exista o arquivo, retornar um novo de Settings para salvar posteriormente e bascar valores padrões
            }
            catch (Exception ex)
            {
                // Both the directory and the inner message are added to the text to locate the
                // file being read.
                throw new Exception("Não foi possível obter os valores de configurações de Settings. Arquivo: " + dirApp + " -  Erro: " + ex.Message, ex);
            }

            return resultados;
        }

        /// <summary>
        /// Serializa as preferências do usuário do serviço do eSocial (userSettings.config)
        /// </summary>
        /// <param name="dirApp">Diretório do serviço</param>
        /// <param name="userSettings">Preferências</param>
        public bool SalvarUserSettings(string dirApp, UserSettings userSettings)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(dirApp + @"\" + ArquivosWeb.UserSettings))
                {
                    var ser = new XmlSerializer(typeof(UserSettings));
                    ser.Serialize(sw, userSettings);
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível salvar as preferências do usuário.", ex);
            }
        }

        /// <summary>
        /// Retorna as preferências do usuário do serviço do eSocial; sem o arquivo, um objeto novo
        /// </summary>
        /// <param name="dirApp">Diretório do serviço</param>
        public UserSettings BuscarUserSettings(string dirApp)
        {
            var caminhoDoArquivo = dirApp + @"\" + ArquivosWeb.UserSettings;
            try
            {
                if (!File.Exists(caminhoDoArquivo))
                    return new UserSettings();

                using (var sr = new StreamReader(caminhoDoArquivo))
                {
                    var ser = new XmlSerializer(typeof(UserSettings));
                    return (UserSettings)ser.Deserialize(sr);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível obter as preferências do usuário. Arquivo: " + caminhoDoArquivo, ex);
            }
        }

        /// <summary>
        /// Serializa um objeto SettingsServidorCalculoFA
        /// </summary>
        /// <param name="dirApp">Local onde está o arquivo</param>
        /// <param name="settingsServerCalculoFA">Objeto SettingsServidorCalculoFA</param>
        /// <returns></returns>
        public bool SalvarSettingsServidorCalculoFA(string dirApp, SettingsServidorCalculoFA settingsServerCalculoFA)
        {
            bool resultados;

            try
            {
                XmlDocument xml = new XmlDocument();
                // The server config sits in the bin folder under the application directory; a
                // missing file makes Load throw, which the catch below wraps.
                xml.Load(dirApp + @"\\bin\\" + ArquivosWeb.ConfigServidorCalculoFA);

                foreach (XmlNode element in xml.DocumentElement)
                {
                    // Only direct children of the root named appSettings are edited; every other
                    // section is kept as loaded.
                    if (element.Name.Equals("appSettings"))
                    {
                        foreach (XmlNode node in element.ChildNodes)
                        {
                            if (node.NodeType != XmlNodeType.Element)
                                continue;
                            //Salva as configurações
                            if (node.Attributes["key"].Value == "CalculoFARemotoPorta")
                                node.Attributes["value"].Value = settingsServerCalculoFA.configuration.appSettings.CalculoFARemotoPorta;
                            // Each known key gets its value attribute replaced; unknown keys keep
                            // their values, and known keys absent from the file are not added. If
                            // a key appears twice, both entries receive the same value.
                            if (node.Attributes["key"].Value == "CalculoFARemotoDirLog")
                                node.Attributes["value"].Value = settingsServerCalculoFA.configuration.appSettings.CalculoFARemotoDirLog;
                            if (node.Attributes["key"].Value == "CalculoFATipoDeConexao")
                                node.Attributes["value"].Value = settingsServerCalculoFA.configuration.appSettings.CalculoFATipoDeConexao;
                            if (node.Attributes["key"].Value == "CalculoFAGrupoDeAcesso")
                                node.Attributes["value"].Value = settingsServerCalculoFA.configuration.appSettings.CalculoFAGrupoDeAcesso;
                            if (node.Attributes["key"].Value == "CalculoFAGerarArquivosCalculo")
                                node.Attributes["value"].Value = settingsServerCalculoFA.configuration.appSettings.CalculoFAGerarArquivosCalculo;
                        }
                    }
                }
                // Writes the whole document back to the same path it was loaded from.
                xml.Save(dirApp + @"\\bin\\" + ArquivosWeb.ConfigServidorCalculoFA);

                resultados = true;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível salvar as configurações do Acerto do Ponto/Servidor. Erro: " + ex.Message);
            }


            return resultados;
        }

        /// <summary>
        /// Retorna o objeto SettingsServidorCalculoFA
        /// </summary>
        /// <param name="dirApp">Local onde está o arquivo</param>
        /// <returns>Objeto SettingsServidorCalculoFA</returns>
        public SettingsServidorCalculoFA BuscarSettingsServidorCalculoFA(string dirApp)
        {
            // Starts from a default object that is returned as is when the server config file does
            // not exist.
            SettingsServidorCalculoFA resultados = new SettingsServidorCalculoFA();

            try
            {
                if (File.Exists(dirApp + @"\\bin\\" + ArquivosWeb.ConfigServidorCalculoFA))
                {
                    XmlDocument xml = new XmlDocument();
                    xml.Load(dirApp + @"\\bin\\" + ArquivosWeb.ConfigServidorCalculoFA);

                    // Takes the first appSettings element found anywhere in the document.
                    XmlNode appSettings = xml.SelectSingleNode("//appSettings");

                    if (appSettings.HasChildNodes)
                    {
                        // Only the five known keys are copied; if a key appears more than once,
                        // the last occurrence wins because each match overwrites the previous one.
                        for (int j = 0; j < appSettings.ChildNodes.Count; j++)
                        {
                            if (appSettings.ChildNodes[j].NodeType != XmlNodeType.Element)
                                continue;
                            //Busca as configurações
                            if (appSettings.ChildNodes[j].Attributes["key"].Value == "CalculoFARemotoPorta")
                                resultados.configuration.appSettings.CalculoFARemotoPorta = appSettings.ChildNodes[j].Attributes["value"].Value;
                            if (appSettings.ChildNodes[j].Attributes["key"].Value == "CalculoFARemotoDirLog")
                                resultados.configuration.appSettings.CalculoFARemotoDirLog = appSettings.ChildNodes[j].Attributes["value"].Value;
                            if (appSettings.ChildNodes[j].Attributes["key"].Value == "CalculoFATipoDeConexao")
                                resultados.configuration.appSettings.CalculoFATipoDeConexao = appSettings.ChildNodes[j].Attributes["value"].Value;
                            if (appSettings.ChildNodes[j].Attributes["key"].Value == "CalculoFAGrupoDeAcesso")
                                resultados.configuration.appSettings.CalculoFAGrupoDeAcesso = appSettings.ChildNodes[j].Attributes["value"].Value;
                            if (appSettings.ChildNodes[j].Attributes["key"].Value == "CalculoFAGerarArquivosCalculo")
                                resultados.configuration.appSettings.CalculoFAGerarArquivosCalculo = appSettings.ChildNodes[j].Attributes["value"].Value;
                        }
                    }
                }
                else
                    return resultados;
            }
            catch (Exception ex)
            {
                // Wraps any failure, including a malformed file or an entry without the expected
                // attributes, with the inner message attached.
                throw new Exception("Não foi possível obter os valores de configurações do Acerto do Ponto/Servidor. Erro: " + ex.Message, ex);
            }

            return resultados;
        }
        #endregion
    }
}
