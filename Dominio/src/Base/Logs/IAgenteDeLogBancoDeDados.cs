/*
 * Marker with no members, letting the database agent be injected on its own.
 */
namespace Dominio.Base.Logs
{
    public interface IAgenteDeLogBancoDeDados : IAgenteDeLog
    {
    }
}
