/*
 * Chooses Windows service or IIS installation; the values are fixed at 0 and 1.
 */
namespace Alledor.Utils.Gerenciador.Enumeradores
{
    public enum TipoDeServicoDoeSocial
    {
        ServicoDoWindows = 0,
        ServicoDoIIS = 1,
        ServicoWindows = ServicoDoWindows,
        ServicoIIS = ServicoDoIIS,
        Iis = ServicoDoIIS
    }
}
