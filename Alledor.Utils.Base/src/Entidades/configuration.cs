/*
 * Nested holder of the five remote calculation settings, all kept as strings. The lowercase type
 * names match the root and appSettings element names of a .config file.
 */
namespace Alledor.Utils.Base.Entidades
{
    public class configuration
    {
        public appSettings appSettings { get; set; }
    }

    public class appSettings
    {
        public string CalculoFARemotoPorta { get; set; }

        public string CalculoFARemotoDirLog { get; set; }

        public string CalculoFATipoDeConexao { get; set; }

        public string CalculoFAGrupoDeAcesso { get; set; }

        public string CalculoFAGerarArquivosCalculo { get; set; }
    }
}
