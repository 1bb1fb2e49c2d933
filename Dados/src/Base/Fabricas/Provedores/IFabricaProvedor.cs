/*
 * Declares a single contract for obtaining an ADO.NET DbProviderFactory.
 */
using System.Data.Common;

namespace Dados.Base.Fabricas.Provedores
{
    public interface IFabricaProvedor
    {
        DbProviderFactory ObterFabrica();
    }
}
