/*
 * Opens the tools' connections to the HR database described by a ConexaoDeBancoDeDados: SQL Server
 * through SqlClient and Oracle through the framework's OracleClient, with the connection strings
 * ValorConexao builds. CriarConexao leaves the connection closed; ExecuteEscalar opens it, runs
 * one query and closes it again.
 */
using System.Data.Common;
using System.Data.OracleClient;
using System.Data.SqlClient;
using Alledor.Utils.Base.Configuracao;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Base.Entidades.Enumeradores;

namespace Alledor.Utils.Base
{
    public class BancoDeDados
    {
        public DbConnection CriarConexao(ConexaoDeBancoDeDados conexao)
        {
            var valor = new ValorConexao();
            if (conexao.TipoBanco == TipoDoBancoDeDados.Oracle)
                return new OracleConnection(valor.StringDeConexaoOracle(conexao.Servidor, conexao.Usuario, conexao.Senha));
            return new SqlConnection(valor.StringDeConexaoSqlServer(conexao.Servidor, conexao.Banco, conexao.Usuario, conexao.Senha));
        }

        public object ExecuteEscalar(DbConnection conexao, string sql)
        {
            using (conexao)
            {
                conexao.Open();
                using (DbCommand comando = conexao.CreateCommand())
                {
                    comando.CommandText = sql;
                    return comando.ExecuteScalar();
                }
            }
        }
    }
}
