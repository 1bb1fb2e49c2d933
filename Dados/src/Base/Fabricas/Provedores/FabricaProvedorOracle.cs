/*
 * Supplies the Oracle managed client's shared DbProviderFactory, from which ServicoDeDados creates
 * connections and commands.
 */
using System.Data.Common;
using Oracle.ManagedDataAccess.Client;

namespace Dados.Base.Fabricas.Provedores
{
    public class FabricaProvedorOracle : IFabricaProvedor
    {
        public DbProviderFactory ObterFabrica()
        {
            return OracleClientFactory.Instance;
        }
    }
}
