/*
 * Base Windows form with the shared startup and environment checks for installing the eSocial web
 * service. InicializarAgenteDeLogs has to run first: it opens an HTML log file and builds the
 * configuration reader, the Windows and IIS managers and the framework helper that every other
 * method reaches through the protected properties. PreencheOsRequisitos chains the administrator,
 * .NET Framework, directory and Windows version checks, VerificarCompatibilidadeComIIS separately
 * decides whether IIS can be used, and SalvarConnectionStrings writes and then encrypts the
 * connection strings. Failures go to the log and most also to a message box, and the checks return
 * false rather than throw.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using Alledor.Utils.Aplicacao;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Base.Utils;
using Alledor.Utils.Gerenciador.Configuracao;
using Alledor.Utils.Gerenciador.Servicos;

namespace SRHeSocial
{
    public class FormSRHeSocialBase : Form
    {
        #region Propriedades

        /// <summary>
        /// Written to the log by InicializarAgenteDeLogs, so it has to be set before that call.
        /// </summary>
        public Alledor.Utils.Base.Entidades.Enumeradores.ModoOperante Modo { get; set; }

        public Alledor.Utils.Gerenciador.Enumeradores.TipoDeServicoDoeSocial TipoDeServicoInstalado { get; set; }

        public string NomeDoSite { get; set; }

        public string NomeDaAplicacao { get; set; }

        protected ArquivoDeConfiguracaoDaAplicacao ArquivoDeConfiguracaoDaAplicacao { get; set; }

        protected GerenciadorDeConfiguracao GerenciadorDeConfiguracao { get; set; }

        protected GerenciadorDoWindows GerenciadorDoWindows { get; set; }

        protected GerenciadorDoIIS GerenciadorDoIIS { get; set; }

        protected AgenteDeLogHtml AgenteLog { get; set; }

        protected FrameworkDotNet FrmDotNet { get; set; }

        protected AplicacaoSRHeSocial AplicacaoSRHeSocial { get; set; }

        protected bool CompativelComIIS { get; set; }

        #endregion

        /// <summary>
        /// CompativelComIIS starts as true; only VerificarCompatibilidadeComIIS sets it to false.
        /// </summary>
        public FormSRHeSocialBase()
        {
            this.CompativelComIIS = true;
        }

        #region Métodos

        /// <summary>
        /// Virtual so a derived form can extend startup. The two parts have separate try blocks: a
        /// failure creating the log file only shows a message, while a failure building the helpers
        /// is logged and reported without rethrowing, so the form carries on with whatever was
        /// created.
        /// </summary>
        public virtual void InicializarAgenteDeLogs()
        {
            #region Inicia Arquivo de Log
            try
            {
                // The file goes in the current working directory and its name holds the start time
                // as day-month-year-hour-minute-second, so each run gets its own file unless two
                // start in the same second.
                AgenteLog = new AgenteDeLogHtml(string.Format("{0}\\LogSRHeSocial{1}.html", Environment.CurrentDirectory, DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss")));
                AgenteLog.Iniciar();
            }
            catch (Exception ex)
            {
                Mensagem.OkEmFalha(ex.Message);
            }
            #endregion
            try
            {
                AgenteLog.Escrever(string.Format("Iniciando por {0} no modo {1}", Environment.UserName, Modo));

                ArquivoDeConfiguracaoDaAplicacao = new ArquivoDeConfiguracaoDaAplicacao();
                GerenciadorDoWindows = new GerenciadorDoWindows();
                GerenciadorDoIIS = new GerenciadorDoIIS();
                // These constructors read paths and names from ArquivoDeConfiguracaoDaAplicacao,
                // so they must stay after it is built.
                GerenciadorDeConfiguracao = new GerenciadorDeConfiguracao(ArquivoDeConfiguracaoDaAplicacao.NomeDaConexao);
                FrmDotNet = new FrameworkDotNet(ArquivoDeConfiguracaoDaAplicacao.DiretorioFramework, ArquivoDeConfiguracaoDaAplicacao.ExecutavelASPNet);
                AplicacaoSRHeSocial = new AplicacaoSRHeSocial();

                AgenteLog.Escrever("Carregado.");
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao iniciar aplicação.", ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao iniciar a aplicação, consulte o arquivo de log para mais informações.");
            }
        }
        
        public void AbrirArquivoDeLog()
        {
            // Process.Start on the file path opens it with whatever program Windows associates
            // with .html files.
            Process.Start(AgenteLog.ArquivoDeLog);
        }

        public void EncerrarLogs()
        {
            AgenteLog.Terminar();
        }

        /// <summary>
        /// Writes the connection details in con to the configuration file, then encrypts the
        /// connection strings at caminho with the configured provider; encryption has to come
        /// second because it works on what was just written. Any failure is logged and rethrown, so
        /// the caller decides how to go on.
        /// </summary>
        public void SalvarConnectionStrings(ConexaoDeBancoDeDados con, string caminho, string arquivo)
        {
            try
            {
                AgenteLog.Escrever(string.Format("Salvando ConnectionStrings em {0}", caminho));
                GerenciadorDeConfiguracao.SalvarConnectionStrings(caminho, arquivo, con.TipoBanco, con.Servidor, con.Banco, con.Usuario, con.Senha);
                AgenteLog.Escrever(string.Format("Criptografando ConnectionStrings em {0}", caminho));
                FrmDotNet.CriptografarConnectionString(caminho, ArquivoDeConfiguracaoDaAplicacao.ProviderDeCriptografia);
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao salvar as ConnectionStrings", ex);
                throw;
            }
        }

        public bool PreencheOsRequisitos()
        {
            // The && operators short-circuit, so the checks run in this order and stop at the
            // first false: a user who is not an administrator never sees the Framework messages,
            // and the Windows version check runs only when all the others pass.
            return UsuarioAdministrador() && ValidarFramework4Completa() && ValidarFramework45() && ValidarDiretoriosDaFramework() && GerenciadorDoWindows.VersaoMinimaParaServicoDoWindows();
        }

        /// <summary>
        /// Only a Windows version below the IIS minimum clears CompativelComIIS; when the version
        /// is high enough, ValidarInstalacaoDoIIS reports missing features through its own messages
        /// and its return value is not kept.
        /// </summary>
        public void VerificarCompatibilidadeComIIS()
        {
            if (GerenciadorDoWindows.VersaoMinimaParaServicoDoIIS())
            {
                ValidarInstalacaoDoIIS();
            }
            else
            {
                this.CompativelComIIS = false;
                AgenteLog.EscreverComAviso("Não é possível instalar o Serviço do IIS em versões inferiores ao Windows 7 ou Windows Server 2012.");
            }
        }

        public bool UsuarioAdministrador()
        {
            // When the configuration turns this check off, the method returns true without looking
            // at the current user.
            if (ArquivoDeConfiguracaoDaAplicacao.ValidarContaDeAdminitrador)
            {
                try
                {
                    WindowsPrincipal wp = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                    if (wp.IsInRole(WindowsBuiltInRole.Administrator))
                    {
                        return true;
                    }
                    AgenteLog.EscreverComErro("Não será possível continuar com o processo pois é necessário que o usuário seja administrador.");
                    Mensagem.OkEmAviso("É necessário permissão de Administrador para executar.");
                    return false;
                }
                catch (Exception ex)
                {
                    // Any exception while reading the current Windows identity counts as not being
                    // an administrator.
                    AgenteLog.EscreverComExcecao("Erro ao validar se o usuário é administrador.", ex);
                    return false;
                }
            }
            return true;
        }

        public bool ValidarFramework4Completa()
        {
            bool retorno = false;
            try
            {
                // A missing key or Install value throws inside this block and the empty catch
                // turns that into false; only the exact string "1" counts as installed.
                using (Microsoft.Win32.RegistryKey global = RegEdit.AbrirChaveEmLocalMachine())
                using (Microsoft.Win32.RegistryKey subKey = global.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full"))
                    retorno = subKey.GetValue("Install").ToString().Equals("1");
            }
            //Registro não instalado
            catch { retorno = false; }

            if (!retorno)
            {
                AgenteLog.EscreverComErro("É necessário a instalação da Framework 4.0 Completa.");
                Mensagem.OkEmAviso("É necessário a instalação da Framework 4.0 Completa.");
            }
            return retorno;
        }

        public bool ValidarFramework45()
        {
            bool retorno = true;
            // The registry is read only on Windows 8 or later as reported by GerenciadorDoWindows;
            // on older versions the method returns true.
            if (GerenciadorDoWindows.VersaoWindowsMaiorIgualAo8())
            {
                try
                {
                    // Release has to parse as an int and be at least 378389; a missing key or
                    // value, or text that does not parse, ends in the catch and gives false.
                    using (Microsoft.Win32.RegistryKey global = RegEdit.AbrirChaveEmLocalMachine())
                    using (Microsoft.Win32.RegistryKey subKey = global.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full"))
                        retorno = (int.Parse(subKey.GetValue("Release").ToString()) >= 378389);
                }
                //Registro não instalado
                catch { retorno = false; }

                if (!retorno)
                {
                    AgenteLog.EscreverComErro("É necessário a instalação da Framework 4.5.");
                    Mensagem.OkEmAviso("É necessário a instalação da Framework 4.5.");
                }
            }
            else
            {
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// When IIS is absent the method returns at once with only a message box. Otherwise every
        /// ASP.NET feature check runs and logs its own error before a single combined warning, so
        /// the log lists all missing features. Exceptions are logged and give false.
        /// </summary>
        public bool ValidarInstalacaoDoIIS()
        {
            try
            {
                if (!GerenciadorDoIIS.IISInstalado())
                {
                    Mensagem.OkEmAviso("É necessário a instalação do IIS.");
                    return false;
                }
                bool retorno = true;

                if (!GerenciadorDoIIS.AspNetInstaladoNoIIS())
                {
                    AgenteLog.EscreverComErro("É necessário que seja instalado a função 'ASP.Net' no Servidor IIS.");
                    retorno = false;
                }
                // The ASP.NET 4.5 feature is required only on Windows 8 or later.
                if (GerenciadorDoWindows.VersaoWindowsMaiorIgualAo8())
                {
                    if (!GerenciadorDoIIS.AspNet45InstaladoNoIIS())
                    {
                        AgenteLog.EscreverComErro("É necessário que seja instalado a função 'ASP.Net 4.5' no Servidor IIS e o Serviço WCF Ativação HTTP.");
                        retorno = false;
                    }
                }
                if (!retorno)
                {
                    Mensagem.OkEmAviso("É necessário instalar algumas funções do IIS. Consulte o arquivo de log para mais informações.");
                }
                return retorno;
            }

            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Falha ao consultar os requisitos de instalação do IIS", ex);
                return false;
            }
        }

        /// <summary>
        /// A missing path is thrown only to reach the catch, which logs the message and returns
        /// false; unlike the other checks, no message box is shown.
        /// </summary>
        public bool ValidarDiretoriosDaFramework()
        {
            try
            {
                if (!Directory.Exists(ArquivoDeConfiguracaoDaAplicacao.DiretorioFramework))
                {
                    throw new DirectoryNotFoundException(string.Format("Não foi possível encontrar o diretório {0}", ArquivoDeConfiguracaoDaAplicacao.DiretorioFramework));
                }
                if (!File.Exists(string.Format("{0}\\{1}", ArquivoDeConfiguracaoDaAplicacao.DiretorioFramework, ArquivoDeConfiguracaoDaAplicacao.ExecutavelASPNet)))
                {
                    throw new FileNotFoundException(string.Format("Não foi possível encontrar o arquivo {0}", string.Format("{0}\\{1}", ArquivoDeConfiguracaoDaAplicacao.DiretorioFramework, ArquivoDeConfiguracaoDaAplicacao.ExecutavelASPNet)));
                }
                // On a 64-bit Windows the 64-bit framework directory must also exist and contain
                // the same ASP.NET executable.
                if (Environment.Is64BitOperatingSystem)
                {
                    if (!Directory.Exists(ArquivoDeConfiguracaoDaAplicacao.DiretorioFramework64))
                    {
                        throw new DirectoryNotFoundException(string.Format("Não foi possível encontrar o diretório {0}", ArquivoDeConfiguracaoDaAplicacao.DiretorioFramework64));
                    }
                    if (!File.Exists(string.Format("{0}\\{1}", ArquivoDeConfiguracaoDaAplicacao.DiretorioFramework64, ArquivoDeConfiguracaoDaAplicacao.ExecutavelASPNet)))
                    {
                        throw new FileNotFoundException(string.Format("Não foi possível encontrar o arquivo {0}", string.Format("{0}\\{1}", ArquivoDeConfiguracaoDaAplicacao.DiretorioFramework64, ArquivoDeConfiguracaoDaAplicacao.ExecutavelASPNet)));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Falha ao consultar os diretórios da Framework.", ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Designer layout: sets the client size, the icon from the form's resource file and the
        /// form name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSRHeSocialBase));
            this.SuspendLayout();
            // 
            // FormSRHeSocialBase
            // 
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSRHeSocialBase";
            this.ResumeLayout(false);

        }
    }
}
