/*
 * Names the configuration file of the installed eSocial service: web.config (from ArquivosWeb) when
 * it runs inside IIS, and the Windows service's own exe config, where the service reads its
 * connection string, when it runs as a Windows service.
 */
namespace Alledor.Utils.Base.Configuracao
{
    public class Arquivos : ArquivosWeb
    {
        public string AppConfig
        {
            get { return "ServicoeSocialWindows.exe.config"; }
        }
    }
}
