/*
 * Fixed command-line switches for installing, configuring, updating and help. Each property
 * returns the same literal every time, so callers can compare incoming arguments against it.
 */
namespace Alledor.Utils.Gerenciador.Configuracao
{
    /// <summary>
    /// Classe contendo os argumentos do sistema do SRH do eSocial
    /// </summary>
    public static class ArgumentosSRHeSocial
    {
        public static string Instalador
        {
            get { return "/Instala"; }
        }

        public static string Configurador
        {
            get { return "/Configura"; }
        }

        public static string Atualizador
        {
            get { return "/Atualiza"; }
        }

        public static string Ajuda
        {
            get { return "/?"; }
        }
    }
}
