/*
 * Runs a command-line utility from a given framework directory to register ASP.NET or to encrypt
 * and decrypt configuration sections. Every public operation builds an argument string and hands
 * it to ExecutarComando, which starts the process and blocks until it exits. Section names come
 * from SecoesGerais, so the connection-string and SMTP methods differ only in which name they
 * pass. A failure to launch, or an exit code other than 0, is wrapped in an exception that names
 * the operation.
 */
using System;
using System.Web.Configuration;
using Alledor.Utils.Base.Configuracao;

namespace Alledor.Utils.Gerenciador.Servicos
{
    /// <summary>
    /// Serviços do framework .Net
    /// </summary>
    public class FrameworkDotNet
    {
        /// <summary>
        /// Especifica o diretorio do framework
        /// </summary>
        public string Diretorio { get; private set; }

        /// <summary>
        /// Nome do executavel da utilitario da versão do framework
        /// </summary>
        public string Executavel { get; private set; }

        /// <summary>
        /// Especifica as seções do framework
        /// </summary>
        protected SecoesGerais Secoes { get; set; }

        /// <summary>
        /// Inicializa uma nova instância da classe
        /// </summary>
        /// <param name="diretorio">Diretório do Framework Gerenciado</param>
        /// <param name="exe">Nome do executavel do utilitario da versão do framework</param>
        public FrameworkDotNet(string diretorio, string exe)
        {
            // Secoes supplies the section names used by the connection-string and SMTP wrappers.
            this.Secoes = new SecoesGerais();
            this.Diretorio = diretorio;
            this.Executavel = exe;
        }

        /// <summary>
        /// Executa um comando do utilitario
        /// </summary>
        private void ExecutarComando(string argumentos)
        {
            // The full path is Diretorio and Executavel joined with a backslash, so Diretorio
            // should carry no trailing separator. The window is shown normally, not hidden.
            System.Diagnostics.ProcessStartInfo psiForumlar = new System.Diagnostics.ProcessStartInfo
            {
                FileName = string.Format("{0}\\{1}", this.Diretorio, this.Executavel),
                WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal,
                Arguments = argumentos
            };

            using (System.Diagnostics.Process prc = System.Diagnostics.Process.Start(psiForumlar))
            {
                // The call blocks until the utility ends; an exit code other than 0 is a failure.
                prc.WaitForExit(); // Aguarda o término do processo
                if (prc.ExitCode != 0)
                    throw new Exception(string.Format("{0} terminou com o código {1}", this.Executavel, prc.ExitCode));
            }
        }

        /// <summary>
        /// Registra a versão do ASP.NET no IIS
        /// </summary>
        public void RegistrarAspNet()
        {
            try
            {
                // The "-i" switch is passed with no further arguments.
                this.ExecutarComando("-i");
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível registrar os Asp.Net.", ex);
            }
        }

        /// <summary>
        /// Criptografa uma seção do web.config
        /// </summary>
        protected void CriptografarSecao(string secao, string diretorio, string provider)
        {
            try
            {
                // A null or empty provider leaves out the "-prov" switch, so the utility's default
                // provider is used. The directory goes in quotes (it may hold spaces) and without a
                // trailing backslash, which would escape the closing quote.
                if (string.IsNullOrEmpty(provider))
                    this.ExecutarComando(string.Format("-pef {0} \"{1}\"", secao, diretorio.TrimEnd('\\')));
                else
                    this.ExecutarComando(string.Format("-pef {0} \"{1}\" -prov {2}", secao, diretorio.TrimEnd('\\'), provider));
            }
            catch (Exception ex)
            {
                // The wrapped message names both the section and the directory, which tells
                // callers which call failed.
                throw new Exception(string.Format("Erro ao criptografar a seção {0} em {1}", secao, diretorio), ex);
            }
        }

        /// <summary>
        /// Descriptografa uma seção
        /// </summary>
        protected void DescriptografarSecao(string secao, string diretorio)
        {
            try
            {
                // Decryption takes no provider argument; the directory is passed as for encryption.
                this.ExecutarComando(string.Format("-pdf {0} \"{1}\"", secao, diretorio.TrimEnd('\\')));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro ao descriptografar a seção {0} em {1}", secao, diretorio), ex);
            }
        }

        /// <summary>
        /// Criptografa a seção connectionStrings
        /// </summary>
        /// <param name="diretorio">Diretorio onde está o web.config</param>
        /// <param name="prov">Provedor da criptografia (pode ser null)</param>
        public void CriptografarConnectionString(string diretorio, string prov)
        {
            // This public wrapper passes the section name held in Secoes.ConnectionString.
            this.CriptografarSecao(Secoes.ConnectionString, diretorio, prov);
        }

        /// <summary>
        /// Descriptografa a seção connectionStrings
        /// </summary>
        /// <param name="diretorio">Diretorio onde está o web.config</param>
        public void DescriptografarConnectionString(string diretorio)
        {
            this.DescriptografarSecao(Secoes.ConnectionString, diretorio);
        }

        /// <summary>
        /// Criptografa a seção smtpConfig
        /// </summary>
        /// <param name="diretorio">Diretorio onde está o web.config</param>
        /// <param name="prov">Provedor da criptografia (pode ser null)</param>
        public void CriptografarSmtpConfig(string diretorio, string prov)
        {
            // This wrapper passes the section name held in Secoes.Smtp, and otherwise works like
            // the connection-string version.
            this.CriptografarSecao(Secoes.Smtp, diretorio, prov);
        }

        /// <summary>
        /// Descriptografa a seção smtpConfig
        /// </summary>
        /// <param name="diretorio">Diretorio onde está o web.config</param>
        public void DescriptografarStmpConfig(string diretorio)
        {
            // This wrapper passes the same Smtp section name used for encryption.
            this.DescriptografarSecao(Secoes.Smtp, diretorio);
        }
    }
}
