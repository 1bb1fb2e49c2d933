/*
 * Marker with no members, letting the HTML agent be injected on its own.
 */
namespace Dominio.Base.Logs
{
    public interface IAgenteDeLogHtml : IAgenteDeLog
    {
    }
}
