/*
 * Lists the suite's web applications, with Nenhuma for none; Portal is the default value.
 */
namespace Alledor.Utils.Base.Entidades.Enumeradores
{
    public enum AppsSrhWeb
    {
        Portal,
        Solicitacoes,
        Quiosque,
        Nenhuma,
        Raiz,
        SrhWeb = Portal,
        SolWeb = Solicitacoes,
        AdmSrhWebWTS = Quiosque
    }
}
