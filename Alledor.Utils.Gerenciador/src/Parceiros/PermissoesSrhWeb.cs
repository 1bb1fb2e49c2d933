/*
 * Permissions on the folders and files of the HR web portal's applications (PortalRh,
 * SolicitacoesRh, QuiosqueRh).
 */
namespace Alledor.Utils.Gerenciador.Parceiros
{
    public class PermissoesSrhWeb : Permissao
    {
    }
}
