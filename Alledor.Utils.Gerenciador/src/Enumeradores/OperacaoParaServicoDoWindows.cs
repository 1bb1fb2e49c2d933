/*
 * Tells ExisteServicoDoWindows whether to stop or start a matching service.
 */
namespace Alledor.Utils.Gerenciador.Enumeradores
{
    public enum OperacaoParaServicoDoWindows
    {
        Parar,
        Iniciar
    }
}
