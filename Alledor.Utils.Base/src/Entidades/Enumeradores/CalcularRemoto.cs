/*
 * Whether to calculate remotely; None is zero, so it is the default.
 */
namespace Alledor.Utils.Base.Entidades.Enumeradores
{
    public enum CalcularRemoto
    {
        None = 0,
        Sim = 1,
        Nao = 2
    }
}
