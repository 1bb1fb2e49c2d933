/*
 * The eSocial service's user settings as the tools edit them. XmlSerializer writes it as the
 * userSettings.config that the service reads into Dominio.Base.Configuracoes.UserSettings (same
 * root and element names): environment 1 (produção) or 2 (produção restrita), the interval between
 * checks for pending events, and whether and where to write logs.
 */
namespace Alledor.Utils.Base.Entidades
{
    public class UserSettings
    {
        public int IdentificacaoDoAmbiente { get; set; }

        public int IntervaloDeMonitoracaoDeEventosEmSegundos { get; set; }

        public bool GerarLogs { get; set; }

        public string DiretorioDeLogs { get; set; }
    }
}
