/*
 * Runs SQL against the configured database through an ADO.NET provider factory, opening a fresh
 * connection for every query or command. Connection settings, the factory and the database type
 * are cached in static fields on first construction and shared by every instance, while each
 * instance keeps its own pending parameter list. Callers add named parameters with
 * AdicionarParametro and then call ExecutarConsulta or ExecutarComando. These attach the pending
 * parameters, rewrite the ':' prefixes for the database in use and clear the list afterwards, even
 * when the call fails.
 */
using System.Configuration;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Dados.Base.Fabricas.Provedores;
using Dominio.Base.Dados;
using Dominio.Base.TiposComplexos;

namespace Dados.Base.Dados
{
    public class ServicoDeDados : IServicoDeDados
    {
        private static ConnectionStringSettings _dadosDeConexao;
        private static DbProviderFactory _fabricaProvedor;
        private static EnumeradorDeBancoDeDados _tipoBancoDeDados;
        /// <summary>
        /// Pending parameters for the next query or command only; emptied by LimparParametros after
        /// each execution.
        /// </summary>
        private List<DbParameter> _parametros;

        public EnumeradorDeBancoDeDados TipoBancoDeDados
        {
            get { return _tipoBancoDeDados; }
        }

        public ServicoDeDados()
        {
            if (_dadosDeConexao == null)
            {
                _dadosDeConexao = ConexaoUtils.ObterDadosDeConexao();
            }

            if (_fabricaProvedor == null)
            {
                var provedor = StructureMap.ObjectFactory.GetInstance<IFabricaProvedor>();
                _fabricaProvedor = provedor.ObterFabrica();

                _tipoBancoDeDados = ConexaoUtils.ObterTipoDeBancoDeDados(_dadosDeConexao);
            }

            _parametros = new List<DbParameter>();
        }

        private DbConnection ObterNovaConexao()
        {
            DbConnection conexao = _fabricaProvedor.CreateConnection();
            conexao.ConnectionString = _dadosDeConexao.ConnectionString;

            conexao.Open();

            return (conexao);
        }

        /// <summary>
        /// Names are unique in the list: adding a name that is already pending replaces its value
        /// instead of adding a second parameter, so the last value given for a name wins.
        /// </summary>
        public void AdicionarParametro(string nome, object valor)
        {
            var parametro = _parametros.Where(x => x.ParameterName == nome);
            if (parametro.Count() == 0)
            {
                DbParameter param = _fabricaProvedor.CreateParameter();
                param.ParameterName = nome;
                param.Value = ObterValorDoParametro(valor);
                _parametros.Add(param);
            }
            else
            {
                parametro.ToList().ForEach(x =>
                {
                    x.Value = ObterValorDoParametro(valor);
                });
            }
        }

        /// <summary>
        /// Null becomes DBNull.Value, which providers take as SQL NULL.
        /// </summary>
        private object ObterValorDoParametro(object valor)
        {
            if (valor == null)
            {
                if (TipoBancoDeDados == EnumeradorDeBancoDeDados.SQLServer)
                {
                    return System.DBNull.Value;
                }

                return System.DBNull.Value;
            }

            if (valor.GetType() == typeof(System.DateTime?))
            {
                if (((System.DateTime?)valor).HasValue == false)
                {
                    return System.DBNull.Value;
                }
            }

            return valor;
        }

        protected string ResolverPrefixosParametros(string sql)
        {
            switch (TipoBancoDeDados)
            {
                case EnumeradorDeBancoDeDados.Firebird:
                    sql = sql.Replace(":", "@");
                    break;
                case EnumeradorDeBancoDeDados.SQLServer:
                    sql = sql.Replace(":", "@");
                    break;
            }

            return sql;
        }

        protected DbCommand CriarComando(string sql, DbConnection conexao)
        {
            DbCommand comando = _fabricaProvedor.CreateCommand();
            comando.CommandText = ResolverPrefixosParametros(sql);
            comando.CommandType = System.Data.CommandType.Text;
            comando.Connection = conexao;             

            // Every pending parameter is attached, whether or not the SQL text uses it.
            foreach (DbParameter parametro in _parametros)
            {
                comando.Parameters.Add(parametro);
            }

            return (comando);
        }

        protected void LimparParametros()
        {
            _parametros.Clear();
        }
        
        public DataTable ExecutarConsulta(string sql)
        {
            try
            {
                // The connection is disposed before returning; the filled DataTable keeps its rows
                // in memory, so callers can read it afterwards.
                using (DbConnection conexao = ObterNovaConexao())
                {
                    DbDataAdapter adaptador = _fabricaProvedor.CreateDataAdapter();

                    adaptador.SelectCommand = CriarComando(sql, conexao); 

                    DataTable dados = new DataTable();

                    adaptador.Fill(dados);

                    return (dados);
                }
            }
            finally
            {
                // Clearing in finally stops parameters from one call leaking into the next, even
                // after an exception.
                LimparParametros();
            }
        }

        public int ExecutarComando(string sql)
        {
            try
            {
                using (DbConnection conexao = ObterNovaConexao())
                {
                    DbCommand comando = CriarComando(sql, conexao);

                    // Returns the number of rows the provider reports as affected.
                    return (comando.ExecuteNonQuery());
                }
            }
            finally
            {
                LimparParametros();
            }
        }
    }
}
