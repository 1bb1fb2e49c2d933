/*
 * Adds a list of standard Windows accounts and lists of relative folder and file paths. Every
 * account then gets full control on every path under DiretorioRaiz. Callers set DiretorioRaiz and
 * fill Pastas or Arquivos after construction, then call the two Adicionar methods. Each failure is
 * reported through ErroPermissao, and the loops carry on.
 */
namespace Alledor.Utils.Gerenciador.Servicos
{
    public class GerenciadorDePermissoes : GerenciadorDePermissao
    {
        /// <summary>
        /// Pasta raiz para controle de todas as permissões no sistema
        /// </summary>
        public string DiretorioRaiz { get; set; }
        /// <summary>
        /// Identidades das contas padrão para serem inseridas nas pastas.
        /// </summary>
        public System.Collections.Generic.List<string> Contas { get; set; }
        /// <summary>
        /// Caminhos de pastas que deseja inserir permissões.
        /// </summary>
        public System.Collections.Generic.List<string> Pastas { get; set; }
        /// <summary>
        /// Caminhos de arquivos físicos que deseja inserir permissões.
        /// </summary>
        public System.Collections.Generic.List<string> Arquivos { get; set; }

        public GerenciadorDePermissoes(Utils.Gerenciador.Enumeradores.TipoDeServicoDoeSocial Tipo)
        {
            this.Contas = new System.Collections.Generic.List<string>();
            this.Pastas = new System.Collections.Generic.List<string>();
            this.Arquivos = new System.Collections.Generic.List<string>();

            Utils.Base.Entidades.Contas contasDoWindows = null;

            // Account names depend on the language, so the installed UI culture picks the set. Any
            // culture other than pt-BR or en-US leaves Contas empty, and both Adicionar methods
            // then do nothing.
            if (System.Globalization.CultureInfo.InstalledUICulture.Name.ToLower() == "pt-br")
            {
                contasDoWindows = new Utils.Base.Entidades.Contas(Alledor.Utils.Base.Entidades.Enumeradores.Idioma.Português);
            }
            else if (System.Globalization.CultureInfo.InstalledUICulture.Name.ToLower() == "en-us")
            {
                contasDoWindows = new Utils.Base.Entidades.Contas(Alledor.Utils.Base.Entidades.Enumeradores.Idioma.English);
            }

            if (contasDoWindows != null)
            {
                this.Contas.Add(contasDoWindows.Todos);
                this.Contas.Add(contasDoWindows.Rede);
                this.Contas.Add(contasDoWindows.Sistema);
                this.Contas.Add(contasDoWindows.AdministradoresDaMaquina);
                this.Contas.Add(contasDoWindows.Servico);
                this.Contas.Add(contasDoWindows.ServicoDeRede);
                this.Contas.Add(contasDoWindows.ServicoLocal);

                // The IIS accounts are added only when a localized account set was found.
                if (Tipo == Enumeradores.TipoDeServicoDoeSocial.ServicoDoIIS)
                {
                    this.Contas.Add("IUSR");
                    this.Contas.Add("IIS_IUSRS");
                }
            }
        }

        /// <summary>
        /// Joins with one backslash: root C:\Alledor and Logs give C:\Alledor\Logs, and a null root
        /// gives \Logs.
        /// </summary>
        private string Montar(string Valor)
        {
            return string.Format("{0}\\{1}", this.DiretorioRaiz, Valor);
        }

        public void AdicionarPermissoesNasPastas()
        {
            foreach (var pasta in this.Pastas)
            {
                string caminhoDaPasta = this.Montar(pasta);

                foreach (var conta in this.Contas)
                {
                    try
                    {
                        // The bool result is ignored, so a folder that does not exist is skipped
                        // without any report.
                        this.AdicionarPermissaoNaPasta(caminhoDaPasta, conta);
                    }
                    catch (System.Exception ex)
                    {
                        // Catching per account keeps one failing identity from stopping the rest.
                        this.ErroPermissao(string.Format("Erro permissão da conta {0} na pasta {1}", conta, caminhoDaPasta), ex);
                    }
                }
            }
        }

        public void AdicionarPermissoesNosArquivos()
        {
            foreach (var arquivo in this.Arquivos)
            {
                string caminhoDoArquivo = this.Montar(arquivo);

                foreach (var conta in this.Contas)
                {
                    try
                    {
                        this.AdicionarPermissaoNoArquivo(caminhoDoArquivo, conta);
                    }
                    catch (System.Exception ex)
                    {
                        this.ErroPermissao(string.Format("Erro permissão da conta {0} no arquivo {1}", conta, caminhoDoArquivo), ex);
                    }
                }
            }
        }
    }
}
