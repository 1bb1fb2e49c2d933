/*
 * HTTPS requirement choice; None, zero, is the default and is distinct from Nao.
 */
namespace Alledor.Utils.Base.Entidades.Enumeradores
{
    public enum RequererHttps
    {
        None = 0,
        Sim = 1,
        Nao = 2,
        SIM = Sim,
        NÃO = Nao
    }
}
