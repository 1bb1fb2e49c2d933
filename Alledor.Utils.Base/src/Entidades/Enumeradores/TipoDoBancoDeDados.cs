/*
 * Database engines told apart by ConexaoDeBancoDeDados; Nenhum, zero, is the default.
 */
namespace Alledor.Utils.Base.Entidades.Enumeradores
{
    public enum TipoDoBancoDeDados
    {
        Nenhum,
        SqlServer,
        Oracle,
        Nulo = Nenhum
    }
}
