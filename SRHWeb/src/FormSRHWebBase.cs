/*
 * Base window for the installer and configurator screens, holding the shared managers and the
 * checks and save steps they run. InicializarFormulario must run first: it opens the HTML log and
 * creates the configuration, service-information, configuration-writing, framework and colour
 * managers that every other method uses. The Usa* flags must be set before that call, because it
 * also builds the list of active applications. PreencheOsRequisitos chains the environment checks.
 * The Salvar* methods write web.config sections, encrypting some of them, and the portal-service
 * methods turn failures into false after logging them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Alledor.Utils.Base.Entidades.Enumeradores;
using SRHWeb.Configuracao;
using Alledor.Utils.Gerenciador.Servicos;
using Alledor.Utils.Aplicacao;
using Alledor.Utils.Base.Utils;
using Alledor.Utils.Base.Entidades;
using System.Security.Principal;
using System.Configuration;

namespace SRHWeb
{
    public class FormSRHWebBase : Form
    {
        protected ConfiguracaoApp ConfigApp { get; set; }
        protected GerenciadorServicoInformacao GerenciadorServInformacao { get; set; }
        protected GerenciadorDeConfiguracao GerenciadorConfig { get; set; }
        protected AgenteDeLogHtml AgenteLog { get; set; }
        /// <summary>
        /// Rebuilt from UsaPortal, UsaSolicitacoes and UsaQuiosque each time
        /// MontarListaDeAplicaçõesEmCurso runs, and only this class can replace it.
        /// </summary>
        protected List<AppsSrhWeb> AplicacoesEmCurso { get; private set; }
        protected FrameworkDotNet FrmDotNet { get; set; }
        protected GerenciadorDeCores Pintor { get; set; }
        protected AplicaoesSrhWeb AplicacaoSrhWeb { get; set; }

        /// <summary>
        /// Written into the first log line by InicializarFormulario, so it should be set before
        /// that call.
        /// </summary>
        public ModoOperante Modo { get; set; }
        public string NomeDoSite { get; set; }
        public string NomeAppPortal { get; set; }
        public string NomeAppSolicitacoes { get; set; }
        public string NomeAppQuiosque { get; set; }
        public bool UsaPortal { get; set; }
        public bool UsaSolicitacoes { get; set; }
        public bool UsaQuiosque { get; set; }

        private void FormSRHWebBase_Load(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSRHWebBase));
            this.SuspendLayout();
            // 
            // FormSRHWebBase
            // 
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSRHWebBase";
            this.Load += new System.EventHandler(this.FormSRHWebBase_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Steps run in dependency order: the log comes first so every later failure can be
        /// recorded, then ConfiguracaoApp, whose values feed GerenciadorConfig and FrmDotNet.
        /// </summary>
        public void InicializarFormulario()
        {
            try
            {
                // Each run gets its own log file in the current directory, named with a
                // day-month-year-hour-minute-second stamp, so earlier logs are not overwritten.
                AgenteLog = new AgenteDeLogHtml(string.Format("{0}\\LogSrhWeb{1}.html", Environment.CurrentDirectory, DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss")));
                AgenteLog.Iniciar();
            }
            catch(Exception ex)
            {
                // Without a log nothing else is created, so every manager property stays null
                // after this early return.
                Mensagem.OkEmFalha(ex.Message);
                return;
            }

            try
            {
                AgenteLog.Escrever(string.Format("Iniciando por {0} no modo {1}", Environment.UserName, Modo));

                ConfigApp = new ConfiguracaoApp();
                GerenciadorServInformacao = new GerenciadorServicoInformacao();
                GerenciadorConfig = new GerenciadorDeConfiguracao(ConfigApp.NomeDaConexao);

                // The list reflects the Usa* flags at this moment, and a later change to a flag
                // needs another call to MontarListaDeAplicaçõesEmCurso.
                MontarListaDeAplicaçõesEmCurso();

                // Only the 32-bit framework directory is passed here; the 64-bit one is checked
                // only in ValidarDiretoriosDaFramework.
                FrmDotNet = new FrameworkDotNet(ConfigApp.DiretorioFramework, ConfigApp.ExecutavelASPNet);

                Pintor = new GerenciadorDeCores();

                AplicacaoSrhWeb = new AplicaoesSrhWeb();

                AgenteLog.Escrever("Carregado.");
            }
            catch(Exception e)
            {
                // Errors are logged and shown to the user but not rethrown, so the form stays open
                // with whichever managers were created before the failure.
                AgenteLog.EscreverComExcecao("Erro ao iniciar aplicação.", e);
                Mensagem.OkEmFalha("Ocorreu um erro ao iniciar a aplicação, consulte o arquivo de log para mais informações.");
            }
        }

        public void AbrirArquivoDeLog()
        {
            // Starting a document path hands the HTML log to its associated program, normally a
            // browser.
            System.Diagnostics.Process.Start(AgenteLog.ArquivoDeLog);
        }

        public void EncerrarLogs()
        {
            // Should be the last use of AgenteLog, after all other logging.
            AgenteLog.Terminar();
        }

        public void MontarListaDeAplicaçõesEmCurso()
        {
            // Order is fixed as Portal, Solicitacoes, Quiosque, and with every flag false the list
            // is empty rather than null.
            AplicacoesEmCurso = new List<AppsSrhWeb>();

            if (UsaPortal)
                AplicacoesEmCurso.Add(AppsSrhWeb.Portal);

            if (UsaSolicitacoes)
                AplicacoesEmCurso.Add(AppsSrhWeb.Solicitacoes);

            if (UsaQuiosque)
                AplicacoesEmCurso.Add(AppsSrhWeb.Quiosque);
        }

        public bool PreencheOsRequisitos()
        {
            // The && chain stops at the first failed check, so the user sees only that check's
            // message and the later checks do not run until it passes.
            return UsuarioAdministrador() &&
                ValidarFramework4Completa() &&
                ValidarFramework35Completa() &&
                ValidarInstalacaoDoIIS() && 
                DelegacoesDeRecursoValidas() &&
                ValidarDiretoriosDaFramework();
        }

        /// <summary>
        /// Returns true without checking when the ValidarConta setting is false or missing, and
        /// otherwise requires the current Windows identity to be in the built-in Administrators
        /// role.
        /// </summary>
        public bool UsuarioAdministrador()
        {
            /// Verificar se e possível ignorar validação
            /// da conta administradora.
            /// 
            if (ConfigApp.ValidarContaDeAdminitrador)
            {
                try
                {
                    var wpAtual = new WindowsPrincipal(WindowsIdentity.GetCurrent());

                    if (wpAtual.IsInRole(WindowsBuiltInRole.Administrator))
                    {
                        return true;
                    }
                    else
                    {
                        AgenteLog.EscreverComErro(
                            "Não será possível continuar com o processo pois é necessário que o usuário seja administrador.");

                        Mensagem.OkEmAviso("É necessário permissão de Administrador para executar.");
                        return false;
                    }
                }
                catch (Exception e)
                {
                    AgenteLog.EscreverComExcecao("Erro ao validar se o usuário é administrador", e);
                    // A failure while reading the identity counts as not administrator, and it is
                    // only logged, with no message shown.
                    return false;
                }
            }

            /// Ignorar a validação da conta administrador.
            /// 
            return true;
        }

        public bool ValidarFramework4Completa()
        {
            bool retorno = false;

            try
            {
                // A missing subkey makes OpenSubKey return null, and a missing value makes
                // GetValue return null. Either one throws on the next call, and the catch turns
                // that into false. Only an Install value of "1" counts as installed.
                using (var lm = RegEdit.AbrirChaveEmLocalMachine())
                using (var fw = lm.OpenSubKey(@"Software\Microsoft\NET Framework Setup\NDP\v4\Full"))
                    retorno = fw.GetValue("Install").ToString().Equals("1");
            }
            catch
            {
                retorno = false;
            }

            /// Mensagem de aviso
            /// 
            if (!retorno)
            {
                AgenteLog.EscreverComErro("É necessário a instalação da Framework 4.0 Completa.");
                Mensagem.OkEmAviso("É necessário a instalação da Framework 4.0 Completa.");
            }

            return retorno;
        }

        public bool ValidarFramework35Completa()
        {
            bool retorno = false;

            try
            {
                // Same test as for framework 4, but against the v3.5 key, which has no Full
                // subkey.
                using (var lm = RegEdit.AbrirChaveEmLocalMachine())
                using (var fw = lm.OpenSubKey(@"Software\Microsoft\NET Framework Setup\NDP\v3.5"))
                    retorno = fw.GetValue("Install").ToString().Equals("1");
            }
            catch
            {
                retorno = false;
            }

            if (!retorno)
            {
                AgenteLog.EscreverComErro("É necessário a instalação da Framework 3.5 Completa.");
                Mensagem.OkEmAviso("É necessário a instalação da Framework 3.5 Completa.");
            }

            return retorno;
        }

        public bool ValidarInstalacaoDoIIS()
        {
            try
            {
                // A missing IIS returns at once, with a message but no log entry, and the feature
                // checks below are skipped.
                if (!GerenciadorServInformacao.IISInstalado())
                {
                    Mensagem.OkEmAviso("É necessário a instalação do IIS.");
                    return false;
                }

                // All four feature checks run even after one fails, so the log lists every missing
                // IIS feature, followed by one summary message.
                bool sucesso = true;

                if (!GerenciadorServInformacao.ConsoleDeGerenciamentoDoIIS())
                {
                    AgenteLog.EscreverComErro("É necessário que seja instalado a função 'Console de Gerenciamento do IIS' no Servidor IIS.");
                    sucesso = false;
                }

                if (!GerenciadorServInformacao.AspNetInstaladoNoIis())
                {
                    AgenteLog.EscreverComErro("É necessário que seja instalado a função 'ASP.Net' no Servidor IIS.");
                    sucesso = false;
                }

                if (!GerenciadorServInformacao.RedirecionamentoHttpInstalado())
                {
                    AgenteLog.EscreverComErro("É necessário que seja instalado a função 'Redirecionamento HTTP' no Servidor IIS.");
                    sucesso = false;
                }

                if (!GerenciadorServInformacao.ConteudoEstaticoInstalado())
                {
                    AgenteLog.EscreverComErro("É necessário que seja instalado a função 'Conteúdo Estático' no Servidor IIS.");
                    sucesso = false;
                }

                if (!sucesso)
                {
                    Mensagem.OkEmAviso("É necessário instalar algumas funções do IIS. Consulte o arquivo de log para mais informações.");
                }

                return sucesso;
            }
            catch (Exception e)
            {
                AgenteLog.EscreverComExcecao("Falha ao consultar os requisitos de instalação do IIS", e);
                return false;
            }
        }

        public bool DelegacoesDeRecursoValidas()
        {
            try
            {
                // Each authentication type is checked only when installed, and the first one
                // lacking read/write delegation ends the check with its own message.
                if (GerenciadorServInformacao.AutenticacaoAnonimaInstalada() && 
                    !GerenciadorServInformacao.PermiteDelgacaoAutAnonima())
                {
                    Mensagem.OkEmAviso("É necessário que a delegação de recurso para a Autenticação - Anônima esteja como Leitura/Gravação.");
                    return false;
                }

                if (GerenciadorServInformacao.AutenticacaoBasicaInstalada() &&
                    !GerenciadorServInformacao.PermiteDelgacaoAutBasica())
                {
                    Mensagem.OkEmAviso("É necessário que a delegação de recurso para a Autenticação - Básica esteja como Leitura/Gravação.");
                    return false;
                }

                if (GerenciadorServInformacao.AutenticacaoDigestInstalada() &&
                    !GerenciadorServInformacao.PermiteDelgacaoAutDigest())
                {
                    Mensagem.OkEmAviso("É necessário que a delegação de recurso para a Autenticação - Digest esteja como Leitura/Gravação.");
                    return false;
                }

                if (GerenciadorServInformacao.AutenticacaoWindowsInstalada() &&
                    !GerenciadorServInformacao.PermiteDelgacaoAutWindows())
                {
                    Mensagem.OkEmAviso("É necessário que a delegação de recurso para a Autenticação - Windows esteja como Leitura/Gravação.");
                    return false;
                }

                // Forms authentication has no installed-test and is always checked.
                if (!GerenciadorServInformacao.PermiteDelgacaoAutFormularios())
                {
                    Mensagem.OkEmAviso("É necessário que a delegação de recurso para a Autenticação - Formulários esteja como Leitura/Gravação.");
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                AgenteLog.EscreverComExcecao("Falha ao consultar os requisitos de delegação de recurso.", e);
                return false;
            }
        }

        public bool ValidarDiretoriosDaFramework()
        {
            try
            {
                // Exceptions are thrown only to carry the missing path into the log through the
                // shared catch. For example, a directory "C:\Windows\Fw" and an executable "x.exe"
                // are looked for as "C:\Windows\Fw\x.exe".
                if (!Directory.Exists(ConfigApp.DiretorioFramework))
                    throw new DirectoryNotFoundException(string.Format("Não foi possível encontrar o diretório {0}", ConfigApp.DiretorioFramework));

                if (!File.Exists(string.Format("{0}\\{1}", ConfigApp.DiretorioFramework, ConfigApp.ExecutavelASPNet)))
                    throw new FileNotFoundException(string.Format("Não foi possível encontrar o arquivo {0}", string.Format("{0}\\{1}", ConfigApp.DiretorioFramework, ConfigApp.ExecutavelASPNet)));

                // The 64-bit directory and its copy of the executable are required only on a
                // 64-bit Windows.
                if (Environment.Is64BitOperatingSystem)
                {
                    if (!Directory.Exists(ConfigApp.DiretorioFramework64))
                        throw new DirectoryNotFoundException(string.Format("Não foi possível encontrar o diretório {0}", ConfigApp.DiretorioFramework64));

                    if (!File.Exists(string.Format("{0}\\{1}", ConfigApp.DiretorioFramework64, ConfigApp.ExecutavelASPNet)))
                        throw new FileNotFoundException(string.Format("Não foi possível encontrar o arquivo {0}", string.Format("{0}\\{1}", ConfigApp.DiretorioFramework64, ConfigApp.ExecutavelASPNet)));
                }

                return true;
            }
            catch(Exception e)
            {
                AgenteLog.EscreverComExcecao("Falha ao consultar os diretórios da Framework.", e);
                return false;
            }
        }

        public void SalvarConnectionStrings(ConexaoDeBancoDeDados con, string caminho)
        {
            try
            {
                AgenteLog.Escrever(string.Format("Salvando ConnectionStrings em {0}", caminho));
                // The section is written in plain form first and encrypted afterwards with the
                // configured provider, so encryption must follow the save.
                GerenciadorConfig.SalvarConnectionStrings(caminho, con.TipoBanco, con.Servidor, con.Banco, con.Usuario, con.Senha);

                AgenteLog.Escrever(string.Format("Criptografando ConnectionStrings em {0}", caminho));
                FrmDotNet.CriptografarConnectionString(caminho, ConfigApp.ProviderDeCriptografia);
            }
            catch (Exception e)
            {
                AgenteLog.EscreverComExcecao("Erro ao salvar as ConnectionStrings", e);
                // Rethrown after logging, so the caller decides how to report the failure.
                throw;
            }
        }

        public void SalvarSmtpConfig(ConfiguracaoDeSmtp smtp, string caminho)
        {
            try
            {
                AgenteLog.Escrever(string.Format("Salvando configurações SMTP em {0}", caminho));
                GerenciadorConfig.SalvarSmtp(caminho, smtp.De, smtp.Host, smtp.Porta, smtp.CredemciaisPadrao, smtp.HabilitarSsl, smtp.Usuario, smtp.Senha);

                AgenteLog.Escrever(string.Format("Criptografando configurações SMTP em {0}", caminho));
                // Like the connection strings, the SMTP section is encrypted after writing, and
                // failures are rethrown after logging.
                FrmDotNet.CriptografarSmtpConfig(caminho, ConfigApp.ProviderDeCriptografia);
            }
            catch (Exception e)
            {
                AgenteLog.EscreverComExcecao("Erro ao salvar as configurações de SMTP", e);
                throw;
            }
        }

        public void SalvarCalculoFAConfig(ConfiguracaoDoCalculoFa config, string caminho, bool pbAppPossuiServico)
        {
            try
            {
                AgenteLog.Escrever(string.Format("Salvando configurações do Acerto do Ponto/Cliente em {0}", caminho));
                GerenciadorConfig.SalvarConfigClienteCalculoFA(caminho, config);

                // The server part of the settings is written only for applications that host the
                // service, and the client part is always written.
                if (pbAppPossuiServico)
                {
                    AgenteLog.Escrever(string.Format("Salvando configurações do Acerto do Ponto/Servidor em {0}", caminho));
                    GerenciadorConfig.SalvarConfigServidorCalculoFA(caminho, config);
                }
            }
            catch (Exception e)
            {
                // Unlike the other save methods, this one logs and does not rethrow, so the caller
                // gets no sign that the save failed.
                AgenteLog.EscreverComExcecao("Erro ao salvar as configurações do Acerto do Ponto.", e);
            }
        }

        /// <summary>
        /// Para os serviços do portal WCF.
        /// </summary>
        /// <returns>Retornar true se foi executado com sucesso.</returns>
        public bool PararServicosPortal(string psDirApp)
        {
            try
            {
                // Exceptions become false after logging, like in the registrar and starter methods
                // below.
                return GerenciadorConfig.PararServicosPortal(psDirApp);
            }
            catch (Exception e)
            {
                AgenteLog.EscreverComExcecao("Erro ao parar os serviços do Portal.", e);
                return false;
            }
        }

        /// <summary>
        /// Registrar os serviços do portal WCF.
        /// </summary>
        /// <returns>Retornar true se foi executado com sucesso.</returns>
        public bool RegistrarServicosPortal(string psDirApp)
        {
            try
            {
                return GerenciadorConfig.RegistrarServicosPortal(psDirApp);
            }
            catch(Exception e)
            {
                AgenteLog.EscreverComExcecao("Erro ao registrar os serviços do Portal.", e);
                return false;
            }
        }

        /// <summary>
        /// Iniciar os serviços do portal WCF.
        /// </summary>
        /// <returns>Retornar true se foi executado com sucesso.</returns>
        public bool IniciarServicosPortal(string psDirApp)
        {
            try
            {
                return GerenciadorConfig.IniciarServicosPortal(psDirApp);
            }
            catch (Exception e)
            {
                AgenteLog.EscreverComExcecao("Erro ao iniciar os serviços do Portal.", e);
                return false;
            }
        }

        private bool PermiteSalvarAutenticacao(ModoDeAutenticacao modo)
        {
            // The Forms modes need anonymous authentication installed because SalvarAutenticacao
            // enables anonymous together with forms. Modes not listed are always allowed.
            switch (modo)
            {
                case ModoDeAutenticacao.Anonima:
                case ModoDeAutenticacao.Forms:
                case ModoDeAutenticacao.FormsAnonima:
                    return GerenciadorServInformacao.AutenticacaoAnonimaInstalada();

                case ModoDeAutenticacao.Windows:
                    return GerenciadorServInformacao.AutenticacaoWindowsInstalada();

                default:
                    return true;
            }
        }

        public bool SalvarAutenticacao(ConfiguracaoDeAutenticacao aut, AppsSrhWeb tipoAplicacao, string site, string aplicacao, string caminho)
        {
            if (!PermiteSalvarAutenticacao(aut.Modo))
            {
                AgenteLog.EscreverComErro(string.Format("Não é possível salvar o modo de autenticação:{0} para a aplicação {1} em {2}.", aut.Modo, aplicacao, site));
                Mensagem.OkEmFalha("O modo de autenticação que foi selecionado não está instalado ou habilitado no IIS.");
                return false;
            }

            try
            {
                // Every installed IIS authentication type is disabled first, so that after the
                // switch only the selected mode remains enabled.
                if (GerenciadorServInformacao.AutenticacaoBasicaInstalada())
                {
                    AgenteLog.Escrever(string.Format("Desabilitando autenticação básica do IIS para a aplicacao {0} em {1}", aplicacao, site));
                    GerenciadorServInformacao.AutenticacaoBasica(false, site, aplicacao);
                }

                if (GerenciadorServInformacao.AutenticacaoDigestInstalada())
                {
                    AgenteLog.Escrever(string.Format("Desabilitando autenticação digest do IIS para a aplicacao {0} em {1}", aplicacao, site));
                    GerenciadorServInformacao.AutenticacaoDigest(false, site, aplicacao);
                }

                if (GerenciadorServInformacao.AutenticacaoWindowsInstalada())
                {
                    AgenteLog.Escrever(string.Format("Desabilitando autenticação windows do IIS para a aplicacao {0} em {1}", aplicacao, site));
                    GerenciadorServInformacao.AutenticacaoWindows(false, site, aplicacao);
                }

                if (GerenciadorServInformacao.AutenticacaoAnonimaInstalada())
                {
                    AgenteLog.Escrever(string.Format("Desabilitando autenticação anônima do IIS para a aplicacao {0} em {1}", aplicacao, site));
                    GerenciadorServInformacao.AutenticacaoAnonima(false, site, aplicacao);
                }

                // Forms is disabled without an installed-test, since it has no such check here.
                AgenteLog.Escrever(string.Format("Desabilitando autenticação forms do IIS para a aplicacao {0} em {1}", aplicacao, site));
                GerenciadorServInformacao.AutenticacaoForms(false, site, aplicacao);

                // A mode not listed in this switch leaves every authentication type disabled.
                switch (aut.Modo)
                {
                    case ModoDeAutenticacao.Anonima:

                        AgenteLog.Escrever(string.Format("Habilitando autenticação anônima do IIS para a aplicacao {0} em {1}", aplicacao, site));
                        GerenciadorServInformacao.AutenticacaoAnonima(true, site, aplicacao);

                        break;

                    case ModoDeAutenticacao.Windows:

                        AgenteLog.Escrever(string.Format("Habilitando autenticação windows do IIS para a aplicacao {0} em {1}", aplicacao, site));
                        GerenciadorServInformacao.AutenticacaoWindows(true, site, aplicacao);

                        break;

                    case ModoDeAutenticacao.Forms:
                    case ModoDeAutenticacao.FormsAnonima:

                        AgenteLog.Escrever(string.Format("Habilitando autenticação forms do IIS para a aplicacao {0} em {1}", aplicacao, site));
                        GerenciadorServInformacao.AutenticacaoForms(true, site, aplicacao);
                        // Forms needs anonymous access enabled as well, which is why
                        // PermiteSalvarAutenticacao checks anonymous for both Forms modes.
                        GerenciadorServInformacao.AutenticacaoAnonima(true, site, aplicacao);

                        break;
                }
            }
            catch (Exception e)
            {
                AgenteLog.EscreverComExcecao("Erro gerenciar as autenticações do IIS.", e);
                Mensagem.OkEmFalha(string.Format("Não foi possível manipular as autenticações do IIS para a aplicação {0} em {1}", aplicacao, site));
                return false;
            }
           
            AgenteLog.Escrever("Autenticações do IIS aplicadas com sucesso.");

            try
            {
                // Solicitacoes gets only the Authentication mode, while every other application
                // also gets the auth settings section. IIS changes made above stay applied if this
                // block fails.
                if (tipoAplicacao != AppsSrhWeb.Solicitacoes)
                {
                    AgenteLog.Escrever(string.Format("Salvando as configurações de autenticação (auth) do {0}", tipoAplicacao));
                    GerenciadorConfig.SalvarAuth(caminho, aut);
                }

                AgenteLog.Escrever(string.Format("Salvando as configurações de autenticação (Authentication) do {0}", tipoAplicacao));
                GerenciadorConfig.SalvarAuthentication(caminho, aut.Modo);

                AgenteLog.Escrever(string.Format("Autenticação do {0} aplicada com sucesso.", tipoAplicacao));
            }
            catch (Exception e)
            {
                AgenteLog.EscreverComExcecao(string.Format("Erro ao salvar as configurações de autenticação do {0}", tipoAplicacao), e);
                return false;
            }

            return true;
        }

        public List<TemaDaPaginaDeLogin> BuscarTemasPaginaDeLoginDoPortal()
        {
            var retorno = new List<TemaDaPaginaDeLogin>();
            // Every appSettings key starting with "TemaLoginPortal" becomes one theme, with the
            // key as Chave and its value as Descricao, in the order the keys appear.
            var appKeys = ConfigurationManager.AppSettings.AllKeys.Where(x => x.StartsWith("TemaLoginPortal"));

            if (appKeys != null)
            {
                foreach (var chave in appKeys)
                {
                    retorno.Add(new TemaDaPaginaDeLogin {
                        Chave = chave,
                        Descricao = ConfigurationManager.AppSettings[chave]
                    });
                }

            }

            return retorno;
        }
    }
}
