/*
 * Holds the fixed command-line switch strings the program recognises, exposed as read-only static
 * properties so callers compare arguments against one shared set of values.
 */
namespace SRHWeb.Configuracao
{
    public static class ArgumentosSRHWeb
    {
        public static string UsaQuiosque
        {
            get { return "/UsaQuiosque"; }
        }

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
