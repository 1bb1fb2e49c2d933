/*
 * Holds the remote FA calculation options as strings, except for the CalcularRemoto enum. Settings
 * fills every field with an empty string and compares them all with ==, so any field added here
 * also needs a place in both.
 */
using Alledor.Utils.Base.Entidades.Enumeradores;

namespace Alledor.Utils.Base.Entidades
{
    public class CalculoFARemoto
    {
        public CalcularRemoto CalcularRemoto { get; set; }

        public string IPServidor { get; set; }

        public string Porta { get; set; }

        public string TipoDeConexao { get; set; }

        public string GrupoDeAcesso { get; set; }

        public string GerarArquivosCalculo { get; set; }

        public string DiretorioDoConsole { get; set; }

        public string DiretorioDoConsoleGeracaoDeAcesso { get; set; }

        public string TempoAguardDepCalc { get; set; }

        public string DiretorioMapsCalculo { get; set; }

        public string DiretorioLogCalculo { get; set; }

        public string TempoLimiteExecConsole { get; set; }
    }
}
