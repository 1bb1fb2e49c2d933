/*
 * Grants one identity full control on a folder or a file and reports each outcome through events.
 * Both protected methods first remove a matching Deny rule, then add an Allow rule, and write the
 * ACL back after each step. They then raise the success or failure event before returning or
 * throwing. ErroPermissao is left for derived classes to call when they catch those exceptions.
 */
namespace Alledor.Utils.Gerenciador.Servicos
{
    public class GerenciadorDePermissao
    {
        /// <summary>
        /// Evento executado quando adicionado permissão ao perfil do IIS em uma pasta.
        /// </summary>
        public event OnAdicionarPermissaoPasta AfterAdicionarPermissaoPasta;
        /// <summary>
        /// Evento executado quando adicionado permissão ao perfil do IIS em um arquivo físico.
        /// </summary>
        public event OnAdicionarPermissaoArquivo AfterAdicionarPermissaoArquivo;
        /// <summary>
        /// Evento executado quando identificado algum problema com uma das permissões.
        /// </summary>
        public event OnErroPermissao ErroAdicionarPermissao;

        #region Delegates

        /// <summary>
        /// Executa os métodos que devem ser chamado depois que as permissões foram adicionadas ao arquivo.
        /// </summary>
        public void DepoisDeAdicionarPermissaoArquivo(string arq, string identidade, bool comSucesso)
        {
            // The null check makes raising an event with no subscribers a no-op; the other two
            // raisers follow the same pattern.
            if (AfterAdicionarPermissaoArquivo != null)
            {
                AfterAdicionarPermissaoArquivo(arq, identidade, comSucesso);
            }
        }

        /// <summary>
        /// Executa os métodos que devem ser chamado depois que as permissões foram adicionadas na pasta.
        /// </summary>
        public void DepoisDeAdicionarPermissaoNaPasta(string pasta, string identidade, bool comSucesso)
        {
            if (AfterAdicionarPermissaoPasta != null)
            {
                AfterAdicionarPermissaoPasta(pasta, identidade, comSucesso);
            }
        }

        /// <summary>
        /// Executa os métodos que são chamados quando acontece algum erro ao definir permissão ao arquivos ou pastas.
        /// </summary>
        public void ErroPermissao(string desc, System.Exception ex)
        {
            if (ErroAdicionarPermissao != null)
            {
                ErroAdicionarPermissao(desc, ex);
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Adiciona permissões a uma determinada pasta.
        /// </summary>
        /// <param name="pasta">Pasta que deseja adicionar permissão</param>
        /// <param name="identidade">Identidade que deseja adicionar a pasta</param>
        protected bool AdicionarPermissaoNaPasta(string pasta, string identidade)
        {
            if (System.IO.Directory.Exists(pasta))
            {
                System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(pasta);

                try
                {
                    System.Security.AccessControl.DirectorySecurity ds = info.GetAccessControl();
                    // The Deny rule is removed first because a Deny entry for the same identity
                    // overrides an Allow. Both rules inherit to subfolders and files.
                    ds.RemoveAccessRule(new System.Security.AccessControl.FileSystemAccessRule(identidade, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Deny));
                    // The ACL is written after the removal and again after the addition, so a
                    // failure on the second write leaves the Deny already removed.
                    info.SetAccessControl(ds);

                    ds.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(identidade, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
                    info.SetAccessControl(ds);

                    // This success event fires inside the try. An exception from a subscriber is
                    // therefore caught below, reported again with comSucesso false, and wrapped.
                    DepoisDeAdicionarPermissaoNaPasta(pasta, identidade, true);
                    return true;
                }
                catch (System.Exception ex)
                {
                    DepoisDeAdicionarPermissaoNaPasta(pasta, identidade, false);
                    throw new System.Exception(string.Format("Não foi possível adicionar permissão para a identidade {0} na pasta {1}.", identidade, pasta), ex);
                }
            }
            // A missing folder returns false without raising any event or exception.
            return false;
        }

        /// <summary>
        /// Adiciona permissões a um determinado arquivo.
        /// </summary>
        /// <param name="arquivo">Arquivo que deseja adicionar permissão</param>
        /// <param name="identidade">Identidade que deseja adicionar ao arquivo</param>
        protected bool AdicionarPermissaoNoArquivo(string arquivo, string identidade)
        {
            if (System.IO.File.Exists(arquivo))
            {
                try
                {
                    System.Security.AccessControl.FileSecurity fSecurity = System.IO.File.GetAccessControl(arquivo);
                    // Files take no inheritance flags, so these rules are built without them.
                    fSecurity.RemoveAccessRule(new System.Security.AccessControl.FileSystemAccessRule(identidade, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Deny));
                    System.IO.File.SetAccessControl(arquivo, fSecurity);

                    fSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(identidade, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                    System.IO.File.SetAccessControl(arquivo, fSecurity);
                }
                catch (System.Exception ex)
                {
                    DepoisDeAdicionarPermissaoArquivo(arquivo, identidade, false);
                    throw new System.Exception(string.Format("Não foi possível adicionar permissão para a identidade {0} no arquivo {1}.", identidade, arquivo), ex);
                }

                // The success event fires outside the try here, so a subscriber's exception
                // reaches the caller unwrapped.
                DepoisDeAdicionarPermissaoArquivo(arquivo, identidade, true);
                return true;
            }
            // A missing file raises the event with comSucesso false, unlike the folder method,
            // which raises nothing.
            DepoisDeAdicionarPermissaoArquivo(arquivo, identidade, false);
            return false;
        }
        #endregion
    }
}
