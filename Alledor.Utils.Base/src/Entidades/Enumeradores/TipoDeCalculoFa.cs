/*
 * FA calculation mode, either standard, remote service or none; Padrao is the default.
 */
namespace Alledor.Utils.Base.Entidades.Enumeradores
{
    public enum TipoDeCalculoFa
    {
        Padrao,
        ServicoRemoto,
        Nenhum,
        PROPRIO = Padrao,
        FA = ServicoRemoto,
        Manual = ServicoRemoto,
        Cliente = ServicoRemoto
    }
}
