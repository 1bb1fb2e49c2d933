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
        V4,
        Framework10 = Indefinida,
        SemSuporteManaged = Indefinida,
        Framework20 = V2,
        Vs2005 = V2,
        Framework40 = V4,
        Vs2010 = V4,
        Versao4_0_0_0 = V4,
        Versao_4 = V4
    }
}
