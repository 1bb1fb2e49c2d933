/*
 * Stands in for OsInfo.OsVersion of the OsInfo library (Windows version checks), which is not
 * served here. Only the members the tools name (Alledor.Utils.Gerenciador's GerenciadorDoWindows, Alledor.Utils.Controles' Preferencias).
 */
namespace OsInfo
{
    public enum OsVersion
    {
        WindowsSeven,
        WindowsServer2008R2,
        WindowsEight,
        WindowsServer2012,
        WindowsServer2012R2,
        WINDOWS_PROFESSIONAL_SEVEN,
        WINDOWS_PROFESSIONAL_TEN
    }
}
