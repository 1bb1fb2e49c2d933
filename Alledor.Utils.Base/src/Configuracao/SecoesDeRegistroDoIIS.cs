/*
 * Provides registry paths and names for checking what IIS has installed. Raiz is the base key
 * under the machine hive, and Componentes builds on it to give
 * Software\Microsoft\InetStp\Components. The remaining getters return bare names with no key path
 * attached.
 */
namespace Alledor.Utils.Base.Configuracao
{
    public class SecoesDeRegistroDoIIS
    {
        public string Raiz
        {
            get { return "Software\\Microsoft\\InetStp"; }
        }

        public string Componentes
        {
            // Built from Raiz on every call, so a change to Raiz carries over here.
            get { return string.Format("{0}\\{1}", Raiz, "Components"); }
        }

        public string AutenticacaoAnonima
        {
            get { return "AnonymousAuthentication"; }
        }

        public string AutenticacaoBasica
        {
            get { return "BasicAuthentication"; }
        }

        public string AutenticacaoDigest
        {
            get { return "DigestAuthentication"; }
        }

        public string AutenticacaoWindows
        {
            get { return "WindowsAuthentication"; }
        }

        public string ConsoleDeGerenciamento
        {
            get { return "ManagementConsole"; }
        }

        public string AspNet
        {
            get { return "ASPNET"; }
        }

        public string RedirecionamentoHttp
        {
            get { return "HttpRedirect"; }
        }

        public string ConteudoEstatico
        {
            get { return "StaticContent"; }
        }

        public string AspNet45
        {
            get { return "ASPNET45"; }
        }
    }
}
