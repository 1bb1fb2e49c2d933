/*
 * Builds paths to the two service applications by appending their fixed names to the running
 * program's base directory; no extension is added.
 */
namespace Alledor.Utils.Gerenciador.Configuracao
{
    public class AplicacaoSRHeSocial
    {
        protected string MontarCaminho(string app)
        {
            return string.Format("{0}{1}", System.AppDomain.CurrentDomain.BaseDirectory, app);
        }

        public string ServicoDoWindows
        {
            get
            {
                return this.MontarCaminho("ServicoeSocialWindows");
            }
        }

        public string ServicoDoIIS
        {
            get
            {
                return this.MontarCaminho("ServicoeSocialWeb");
            }
        }
    }
}
