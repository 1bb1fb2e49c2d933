using System;
using System.Configuration;
using Dominio.Base.TiposComplexos;

namespace Dados.Base
{
    public static class ConexaoUtils
    {
        /// <summary> Retorna os dados de conexão do AppConfig </summary>
        public static ConnectionStringSettings ObterDadosDeConexao()
        {
            return ConfigurationManager.ConnectionStrings["Alledor"];
        }

        /// <summary> Retorna o tipo de SGBD de acordo com o Provider passado como parâmetro </summary>
        public static EnumeradorDeBancoDeDados ObterTipoDeBancoDeDados(ConnectionStringSettings dadosDeConexao)
        {
            if (dadosDeConexao.ProviderName.ToLower().Contains("oracle"))
                return EnumeradorDeBancoDeDados.Oracle;
            if (dadosDeConexao.ProviderName.ToLower().Contains("firebird"))
                return EnumeradorDeBancoDeDados.Firebird;
            if (dadosDeConexao.ProviderName.ToLower().Contains("sqlclient"))
                return EnumeradorDeBancoDeDados.SQLServer;
            return EnumeradorDeBancoDeDados.Incompativel;
        }

        /// <summary> Retorna o tipo de SGBD que está configurado no AppConfig </summary>
        public static EnumeradorDeBancoDeDados ObterTipoDeBancoDeDados()
        {
            return ObterTipoDeBancoDeDados(ObterDadosDeConexao());
        }
    }
}
