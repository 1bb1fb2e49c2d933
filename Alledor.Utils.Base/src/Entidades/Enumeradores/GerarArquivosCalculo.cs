/*
 * Whether to generate calculation files; Nao is zero and so the default.
 */
namespace Alledor.Utils.Base.Entidades.Enumeradores
{
    public enum GerarArquivosCalculo
    {
        Nao = 0,
        Sim = 1,
        Nenhum = 2
    }
}
