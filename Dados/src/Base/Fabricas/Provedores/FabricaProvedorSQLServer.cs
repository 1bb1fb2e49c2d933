/*
 * Supplies the SqlClient shared DbProviderFactory that ServicoDeDados uses to build connections,
 * commands and parameters.
 */
using System.Data.Common;
using System.Data.SqlClient;

namespace Dados.Base.Fabricas.Provedores
{
    public class FabricaProvedorSQLServer : IFabricaProvedor
    {
        public DbProviderFactory ObterFabrica()
        {
            return SqlClientFactory.Instance;
        }
    }
}
