/*
 * Stands in for Oracle.ManagedDataAccess.Client.OracleClientFactory of Oracle's ODP.NET managed driver
 * (not served here). Only the member the code calls: the factory instance that
 * Dados.Base.Fabricas.Provedores.FabricaProvedorOracle hands to ServicoDeDados. No Oracle server can be
 * had, so it creates nothing; the DbProviderFactory defaults apply.
 */
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleClientFactory : DbProviderFactory
    {
        public static readonly OracleClientFactory Instance = new OracleClientFactory();

        private OracleClientFactory()
        {
        }
    }
}
