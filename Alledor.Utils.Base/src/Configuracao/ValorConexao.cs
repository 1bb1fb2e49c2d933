/*
 * Builds the connection-string values that GerenciadorDeConfiguracao writes into a config file, and
 * takes them apart again by position. SQL Server strings name server, database, user and password;
 * Oracle strings name server, user and password only. The provider names are the ones the service
 * reads the database kind from (Oracle's contains "oracle", SQL Server's "SqlClient").
 */
using System.Data.Common;
using System.Linq;
using Alledor.Utils.Base.Entidades.Enumeradores;

namespace Alledor.Utils.Base.Configuracao
{
    public class ValorConexao
    {
        private const string Servidor = "Data Source";
        private const string Banco = "Initial Catalog";
        private const string Usuario = "User ID";
        private const string Senha = "Password";

        public string ProviderDeConxao(TipoDoBancoDeDados tipo)
        {
            return tipo == TipoDoBancoDeDados.Oracle ? "Oracle.ManagedDataAccess.Client" : "System.Data.SqlClient";
        }

        public string StringDeConexaoOracle(string servidor, string usuario, string senha)
        {
            var construtor = new DbConnectionStringBuilder();
            construtor[Servidor] = servidor;
            construtor[Usuario] = usuario;
            construtor[Senha] = senha;
            return construtor.ConnectionString;
        }

        public string StringDeConexaoSqlServer(string servidor, string banco, string usuario, string senha)
        {
            var construtor = new DbConnectionStringBuilder();
            construtor[Servidor] = servidor;
            construtor[Banco] = banco;
            construtor[Usuario] = usuario;
            construtor[Senha] = senha;
            return construtor.ConnectionString;
        }

        /// <summary>
        /// Values by position: server, database, user, password when the string names a database
        /// (SQL Server), otherwise server, user, password (Oracle). A key that is absent gives "".
        /// </summary>
        public string[] Refinar(string conexao)
        {
            var construtor = new DbConnectionStringBuilder { ConnectionString = conexao };
            var chaves = construtor.ContainsKey(Banco)
                ? new[] { Servidor, Banco, Usuario, Senha }
                : new[] { Servidor, Usuario, Senha };
            return chaves.Select(chave => construtor.ContainsKey(chave) ? construtor[chave].ToString() : string.Empty).ToArray();
        }
    }
}
