/*
 * Database access contract that adds named parameter values and runs SQL text, either as a query
 * returning a DataTable or as a command returning an int.
 */
using System.Data;

namespace Dominio.Base.Dados
{
    public interface IServicoDeDados
    {
        void AdicionarParametro(string nome, object valor);

        DataTable ExecutarConsulta(string sql);

        int ExecutarComando(string sql);

        TiposComplexos.EnumeradorDeBancoDeDados TipoBancoDeDados { get; }
    }
}
