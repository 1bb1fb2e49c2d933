/*
 * Names the configuration and workflow files used by the web applications. Each getter returns a
 * constant file name with no directory part, so any path has to be added by the caller, and every
 * instance returns the same values.
 */
using Alledor.Utils.Base.Entidades.Enumeradores;

namespace Alledor.Utils.Base.Configuracao
{
    public class ArquivosWeb
    {
        public string Solicitacoes
        {
            get { return "default.xamlx"; }
        }

        public string Conexao
        {
            get { return "connectionStrings.config"; }
        }

        public string AutenticacaoSrhWeb
        {
            get { return "auth.config"; }
        }

        public string Autenticacao
        {
            get { return "authentication.config"; }
        }

        public string WebConfig
        {
            get { return "web.config"; }
        }

        public string UrlPortal
        {
            get { return "urlPortal.cfg"; }
        }

        /// <summary>
        /// The returned name spells Uri while the property says Url; the returned text is what
        /// counts.
        /// </summary>
        public string UrlSolicitacoes
        {
            get { return "UriSolicitacoes.cfg"; }
        }

        public string Settings
        {
            get { return "Settings.config"; }
        }

        public string ConfigServidorCalculoFA
        {
            get { return "CalculoFARemoto.config"; }
        }

        /// <summary>
        /// The eSocial service's user settings, read from its base directory.
        /// </summary>
        public string UserSettings
        {
            get { return "userSettings.config"; }
        }
    }
}
