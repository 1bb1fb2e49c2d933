/*
 * Style sheet templates of the HR portal. Principal is the portal's colour scheme, which
 * GerenciadorDeCores writes into the portal folder after replacing #CorPrimaria#, #CorSecundaria#
 * and #CorMenu# with the colours chosen in the installer (HTML notation, e.g. #1F4E79). The
 * portal's own style sheets are not in this repository, so the scheme only declares the three
 * colours, as CSS custom properties for them to use.
 */
namespace Alledor.Utils.Gerenciador.Recursos
{
    internal static class Estilos
    {
        internal static string Principal
        {
            get
            {
                return
@"/* Esquema de cores do Portal RH */
:root
{
    --cor-primaria: #CorPrimaria#;
    --cor-secundaria: #CorSecundaria#;
    --cor-menu: #CorMenu#;
}
";
            }
        }
    }
}
