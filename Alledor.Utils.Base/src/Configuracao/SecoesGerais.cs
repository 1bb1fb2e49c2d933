/*
 * Supplies the configuration section paths for login, SMTP and connection strings, plus the four
 * IIS authentication sections. Those four sections share one prefix, and MontarAutenticacao joins
 * an element name to it.
 */
using System;

namespace Alledor.Utils.Base.Configuracao
{
    public class SecoesGerais
    {
        public string Autenticacao
        {
            get { return "system.web/authentication"; }
        }

        public string Smtp
        {
            get { return "system.net/mailSettings/smtp"; }
        }

        protected string AutenticacaoWebServer
        {
            get { return "system.webServer/security/authentication/"; }
        }

        /// <summary>
        /// Joins the prefix and the element with no separator, so it relies on the trailing slash
        /// in AutenticacaoWebServer. For example, windowsAuthentication gives
        /// system.webServer/security/authentication/windowsAuthentication.
        /// </summary>
        protected string MontarAutenticacao(string autenticao)
        {
            return String.Format("{0}{1}", AutenticacaoWebServer, autenticao);
        }

        public string AutenticacaoWindows
        {
            get { return MontarAutenticacao("windowsAuthentication"); }
        }

        public string AutenticacaoAnonima
        {
            get { return MontarAutenticacao("anonymousAuthentication"); }
        }

        public string AutenticacaoDigest
        {
            get { return MontarAutenticacao("digestAuthentication"); }
        }

        public string AutenticacaoBasica
        {
            get { return MontarAutenticacao("basicAuthentication"); }
        }

        public string ConnectionString
        {
            get { return "connectionStrings"; }
        }
    }
}
