/*
 * Supplies the Firebird client's shared DbProviderFactory, which ServicoDeDados caches on first
 * construction.
 */
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;

namespace Dados.Base.Fabricas.Provedores
{
    public class FabricaProvedorFirebird : IFabricaProvedor
    {
        public DbProviderFactory ObterFabrica()
        {
            return FirebirdClientFactory.Instance;
        }
    }
}
