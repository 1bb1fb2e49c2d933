/*
 * Holds the user-level settings that ConfiguracaoDaAplicacao deserializes from userSettings.config
 * by element name.
 */
using System.Xml.Serialization;

namespace Dominio.Base.Configuracoes
{
    public class UserSettings
    {
        public sbyte IdentificacaoDoAmbiente { get; set; }
        public int IntervaloDeMonitoracaoDeEventosEmSegundos { get; set; }
        public bool GerarLogs { get; set; }
        public string DiretorioDeLogs { get; set; }
    }
}
