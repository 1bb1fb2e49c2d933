/*
 * Calculation server connection type; IPC is zero, so it is the default.
 */
namespace Alledor.Utils.Base.Entidades.Enumeradores
{
    public enum TipoDeConexaoServCalculo
    {
        IPC = 0,
        TCP = 1,
        Nenhum = 2,
        HTTP = 3
    }
}
