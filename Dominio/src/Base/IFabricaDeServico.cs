/*
 * Creates a service object, returned untyped, for one eSocial event type.
 */
using Dominio.Base.TiposComplexos;

namespace Dominio
{
    public interface IFabricaDeServico
    {
        object CriarInstancia(EnumeradorDeTipoDeEventoeSocial Tipo);
    }
}
