/*
 * Style sheet templates of the HR portal. Principal is the portal's colour scheme, which
 * GerenciadorDeCores writes into the portal folder after replacing #CorPrimaria#, #CorSecundaria#
 * and #CorMenu# with the colours chosen in the installer (HTML notation, e.g. #1F4E79).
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
.cor-primaria, .cabecalho, .rodape, .botao, .titulo-pagina
{
    background-color: #CorPrimaria#;
    border-color: #CorPrimaria#;
    color: #FFFFFF;
}

a, a:visited, .texto-primario
{
    color: #CorPrimaria#;
}

.cor-secundaria, .botao:hover, .item-selecionado, .destaque
{
    background-color: #CorSecundaria#;
    border-color: #CorSecundaria#;
}

a:hover, .texto-secundario
{
    color: #CorSecundaria#;
}

.menu, .menu ul, .menu li
{
    background-color: #CorMenu#;
}
";
            }
        }
    }
}
