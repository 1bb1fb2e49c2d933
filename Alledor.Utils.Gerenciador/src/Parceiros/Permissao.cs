/*
 * The permission manager under the name the portal installer (SRHWeb) uses: the standard Windows
 * accounts plus the IIS accounts, since the portal's applications run in IIS.
 */
using Alledor.Utils.Gerenciador.Enumeradores;
using Alledor.Utils.Gerenciador.Servicos;

namespace Alledor.Utils.Gerenciador.Parceiros
{
    public class Permissao : GerenciadorDePermissoes
    {
        public Permissao()
            : base(TipoDeServicoDoeSocial.ServicoDoIIS)
        {
        }
    }
}
