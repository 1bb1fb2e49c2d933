/*
 * Typed accessors over appSettings: framework folders, the ASP.NET executable, connection and
 * encryption provider names, Oracle and SQL Server map settings, the installer's settings file
 * path and two boolean switches. Every getter reads ConfigurationManager.AppSettings on each call,
 * with no caching.
 */
namespace Alledor.Utils.Gerenciador.Configuracao
{
    public class ArquivoDeConfiguracaoDaAplicacao
    {
        /// <summary>
        /// Pasta do Framework definido no arquivo de configurção da aplicação.
        /// </summary>
        public string DiretorioFramework
        {
            get
            {
                // %PastaDoWindows% is replaced with the Windows folder, so
                // %PastaDoWindows%\Framework becomes C:\Windows\Framework. A missing key yields
                // null, and Replace then throws NullReferenceException. GerenciadorDoWindows looks
                // for InstallUtil.exe here on Windows 7.
                return System.Configuration.ConfigurationManager.AppSettings["DirDefaultFramework32"].Replace("%PastaDoWindows%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Windows));
            }
        }

        /// <summary>
        /// Pasta do Framework x64 definido no arquivo de configurção da aplicação.
        /// </summary>
        public string DiretorioFramework64
        {
            get
            {
                // Same substitution as DiretorioFramework; GerenciadorDoWindows uses this folder
                // only on Windows Server 2008 R2.
                return System.Configuration.ConfigurationManager.AppSettings["DirDefaultFramework64"].Replace("%PastaDoWindows%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Windows));
            }
        }

        /// <summary>
        /// Executavel do ASPNet definido no arquivo de configurção da aplicação.
        /// </summary>
        public string ExecutavelASPNet
        {
            get
            {
                // String settings come back exactly as stored, or null when the key is absent.
                return System.Configuration.ConfigurationManager.AppSettings["ExeAspNetIIS"];
            }
        }

        /// <summary>
        /// Nome da conexão definido no arquivo de configurção da aplicação.
        /// </summary>
        public string NomeDaConexao
        {
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings["NomeConexao"];
            }
        }

        /// <summary>
        /// Nome do provider de cripotografia definido no arquivo de configurção da aplicação.
        /// </summary>
        public string ProviderDeCriptografia
        {
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings["ProviderCriptografia"];
            }
        }

        /// <summary>
        /// Nome do arquivo temporário gerado pelo instalador.
        /// </summary>
        public string ArquivoDeAplicacoes
        {
            get
            {
                // The path is always rooted in the Windows folder: a setting of dados.xml gives
                // C:\Windows\dados.xml. A missing key gives C:\Windows\ with a trailing separator.
                return string.Format("{0}\\{1}", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Windows), System.Configuration.ConfigurationManager.AppSettings["Arquivador"]);
            }
        }

        /// <summary>
        /// Bloqueia / Desbloqueia a instalação do ASPNet.
        /// </summary>
        public bool BloquearInstalacaoAspNet
        {
            get
            {
                bool valor;
                // bool.TryParse accepts true or false in any letter case. A missing key or values
                // such as 1 or yes fall back to false.
                if (bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["BlockInstallAspNet"], out valor))
                {
                    return valor;
                }
                else
                {
                    return false; //e-Social como default não bloqueia a instalação do ASPNet
                }
            }
        }

        /// <summary>
        /// Pasta padrão para localizar os maps do Oracle.
        /// </summary>
        public string PastaDeMapsOracle
        {
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings["Map-Pasta-ORA"];
            }
        }

        /// <summary>
        /// Pasta padrão para localizar os maps do SqlServer.
        /// </summary>
        public string PastaDeMapsSqlServer
        {
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings["Map-Pasta-SQL"];
            }
        }

        /// <summary>
        /// Schema padrão para identificar se existirá a geração de um novo Schema ou se será utilizado a estrutura antiga do banco.
        /// </summary>
        public string SchemaAntigoOracle
        {
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings["Map-Schema-ORA"];
            }
        }

        /// <summary>
        /// Customização para nova instalação do SqlServer
        /// </summary>
        public string SchemaAntigoSqlServer
        {
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings["Map-Schema-SQL"];
            }
        }

        /// <summary>
        /// Inibe na instalação do serviço da Web(IIS) a validação da conta informada como administrador.
        /// </summary>
        public bool ValidarContaDeAdminitrador
        {
            get
            {
                bool valor;
                // Same parsing rule as BloquearInstalacaoAspNet: only a parseable true returns
                // true.
                if (bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["ValidarConta"], out valor)) return valor;
                else return false;
            }
        }
    }
}
