/*
 * Supported interface languages; Portugues comes first and is the default value.
 */
namespace Alledor.Utils.Base.Entidades.Enumeradores
{
    public enum Idioma
    {
        Portugues,
        Ingles,
        Português = Portugues,
        English = Ingles
    }
}
