/*
 * .NET Framework version; Indefinida comes first, is the default, and marks an undetermined
 * version.
 */
namespace Alledor.Utils.Base.Entidades.Enumeradores
{
    public enum VersaoDotNetFramework
    {
        Indefinida,
        V2,
        V4
    }
}
