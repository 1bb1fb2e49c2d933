/*
 * Builds absolute paths for the web applications, the libraries folder and the login-page themes
 * folder, each under the running application's base directory. Every property recomputes its path
 * on each read through MontarCaminho, and nothing is stored.
 */
using System;

namespace SRHWeb.Configuracao
{
    public class AplicaoesSrhWeb
    {
        protected string MontarCaminho(string app)
        {
            // No separator is inserted, so the base directory must already end with one: a base of
            // "C:\Inst\" and "PortalRh" gives "C:\Inst\PortalRh".
            return string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, app);
        }

        public string Portal
        {
            get
            {
                return MontarCaminho("PortalRh");
            }
        }

        public string Solicitacoes
        {
            get
            {
                return MontarCaminho("SolicitacoesRh");
            }
        }

        public string Quiosque
        {
            get
            {
                return MontarCaminho("QuiosqueRh");
            }
        }

        public string BibliotecasDoSRH
        {
            get
            {
                return MontarCaminho("SistemaRh");
            }
        }

        public string TemasPaginaDeLoginPortal
        {
            get
            {
                return MontarCaminho("SrhWeb\\Temas\\");
            }
        }
    }
}
