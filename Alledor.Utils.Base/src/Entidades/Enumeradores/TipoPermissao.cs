/*
 * Targets a permission can apply to: file, account or folder; Arquivo is the default.
 */
namespace Alledor.Utils.Base.Entidades.Enumeradores
{
    public enum TipoPermissao
    {
        Arquivo,
        Conta,
        Pasta,
        Arquivos = Arquivo,
        Administrativo = Arquivo,
        Contas = Conta,
        ContaComputador = Conta,
        Pastas = Pasta,
        Trabalho = Pasta
    }
}
