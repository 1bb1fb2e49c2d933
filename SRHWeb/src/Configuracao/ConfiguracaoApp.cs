/*
 * Reads the application's settings from the appSettings section of the .NET configuration file,
 * one property per key. No value is cached, so each read goes back to ConfigurationManager. Most
 * string properties return the raw value, which is null when the key is absent. A few derive a
 * value: the framework directories expand a Windows-folder placeholder, ArquivoDeAplicacoes builds
 * a path inside the Windows folder, and the two boolean flags fall back to false.
 */
using System;
using System.Configuration;

namespace SRHWeb.Configuracao
{
    /// <summary>
    /// Configuração da aplicação
    /// </summary>
    public class ConfiguracaoApp
    {
        public string DiretorioFramework
        {
            get
            {
                // The setting must exist, because Replace is called on it directly. The
                // placeholder token inside it is swapped for the Windows folder path, so a stored
                // value can stay independent of the drive Windows is installed on.
                return ConfigurationManager.AppSettings["DirDefaultFramework32"].Replace("%PastaDoWindws%", Environment.GetFolderPath(Environment.SpecialFolder.Windows));
            }
        }

        public string DiretorioFramework64
        {
            get
            {
                return ConfigurationManager.AppSettings["DirDefaultFramework64"].Replace("%PastaDoWindws%", Environment.GetFolderPath(Environment.SpecialFolder.Windows));
            }
        }

        public string ExecutavelASPNet
        {
            get
            {
                return ConfigurationManager.AppSettings["ExeAspNetIIS"];
            }
        }

        public string NomeDaConexao
        {
            get
            {
                return ConfigurationManager.AppSettings["NomeConexao"];
            }
        }

        public string ProviderDeCriptografia
        {
            get
            {
                return ConfigurationManager.AppSettings["ProviderCriptografia"];
            }
        }

        public string ArquivoDeAplicacoes
        {
            get
            {
                // The file always lives in the Windows folder. For example, "C:\Windows" and a
                // setting of "apps.xml" give "C:\Windows\apps.xml".
                return string.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.Windows), ConfigurationManager.AppSettings["Arquivador"]);
            }
        }

        public string CorPrimariaPadrao
        {
            get
            {
                // The three default colour properties return the configured text unchanged, and
                // null when the key is missing.
                return ConfigurationManager.AppSettings["CorPrimariaPadrao"];
            }
        }

        public string CorSecundariaPadrao
        {
            get
            {
                return ConfigurationManager.AppSettings["CorSecundariaPadrao"];
            }
        }

        public string CorMenuPadrao
        {
            get
            {
                return ConfigurationManager.AppSettings["CorMenuPadrao"];
            }
        }

        public string ArquivoDeCoresDoPortal
        {
            get
            {
                return ConfigurationManager.AppSettings["ArquivoCoresPortal"];
            }
        }

        public bool BloquearInstalacaoAspNet
        {
            get
            {
                bool retorno;

                // TryParse fails on a missing key or text other than "true"/"false" in any case,
                // so the ASP.NET installation block is off unless the setting explicitly says
                // true.
                if (bool.TryParse(ConfigurationManager.AppSettings["BlockInstallAspNet"], out retorno))
                    return retorno;
                
                return false;
            }
        }

        public string PastaDeTemaDoLoginDoPortal
        {
            get
            {
                return ConfigurationManager.AppSettings["PastaTemaLoginPortal"];    
            }
        }

        /// <summary>
        /// Pasta com os maps de comandos compativeis com o Oracle.
        /// </summary>
        public string PastaDeMapsOracle
        {
            get
            {
                return ConfigurationManager.AppSettings["Map-Pasta-ORA"];
            }
        }

        /// <summary>
        /// Pasta com os maps de comandos compativeis com o Sql Server.
        /// </summary>
        public string PastaDeMapsSqlServer
        {
            get
            {
                return ConfigurationManager.AppSettings["Map-Pasta-SQL"];
            }
        }

        /// <summary>
        /// Schema da base de dados Oracle.
        /// </summary>
        public string SchemaAntigoOracle
        {
            get
            {
                return ConfigurationManager.AppSettings["Map-Schema-ORA"];
            }
        }

        /// <summary>
        /// Schema da base de dados SQL Server.
        /// </summary>
        public string SchemaAntigoSqlServer
        {
            get
            {
                return ConfigurationManager.AppSettings["Map-Schema-SQL"];
            }
        }

        /// <summary>
        /// Validar se a conta conectada a máquina é um administrador.
        /// </summary>
        public bool ValidarContaDeAdminitrador
        {
            get
            {
                bool retorno;

                // As with BloquearInstalacaoAspNet, a missing or unparseable value means false,
                // which makes UsuarioAdministrador skip the administrator check.
                if (bool.TryParse(ConfigurationManager.AppSettings["ValidarConta"], out retorno))
                    return retorno;

                return false;
            }
        }
    }
}
