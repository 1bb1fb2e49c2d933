/*
 * Queries and changes a local IIS server through Microsoft.Web.Administration and reads
 * installation flags from the registry. Every IIS method opens its own ServerManager in a using
 * block and disposes it on return. Writes are saved with CommitChanges in that same instance.
 * Section names come from SecoesGerais and registry keys from SecoesDeRegistroDoIIS. Many public
 * methods are one-line wrappers that pick a section or component name and forward it to a shared
 * helper. Apart from the registry checks, which return false, most failures, including unknown
 * site, app or pool names, come out as a wrapped exception naming the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alledor.Utils.Base.Configuracao;
using Microsoft.Web.Administration;
using Microsoft.Win32;
using Alledor.Utils.Base.Entidades.Enumeradores;
using Alledor.Utils.Base.Utils;

namespace Alledor.Utils.Gerenciador.Servicos
{
    /// <summary>
    /// Representa o Servidor IIS
    /// </summary>
    public class GerenciadorServicoInformacao
    {
        /// <summary>
        /// Representa todas  as seções
        /// </summary>
        protected SecoesGerais Secoes;

        /// <summary>
        /// Representa as seções e chaves de registro do IIS
        /// </summary>
        protected SecoesDeRegistroDoIIS SecoesDoIIS;

        /// <summary>
        /// Inicializa uma nova instância da classe
        /// </summary>
        public GerenciadorServicoInformacao()
        {
            // Both name holders are created once and then only read.
            this.Secoes = new SecoesGerais();
            this.SecoesDoIIS = new SecoesDeRegistroDoIIS();
        }

        /// <summary>
        /// Lista os sites do servidor
        /// </summary>
        /// <returns>Uma lista com os nomes dos sites</returns>
        public List<string> Sites()
        {
            try
            {
                using (ServerManager iis = new ServerManager())
                {
                    List<string> sites = new List<string>();
                    foreach (Site item in iis.Sites)
                    {
                        // Only names are returned, so no IIS object outlives the disposed
                        // ServerManager.
                        sites.Add(item.Name);
                    }
                    return sites;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao listar os sites do servidor.", ex);
            }
        }

        /// <summary>
        /// Lista as aplicações de um site
        /// </summary>
        /// <param name="nomeDoSite">Nome do site</param>
        /// <returns>Uma lista com as aplicações do site informado</returns>
        public List<string> Aplicacaoes(string nomeDoSite)
        {
            try
            {
                using (ServerManager iis = new ServerManager())
                {
                    List<string> apps = new List<string>();
                    foreach (Application item in iis.Sites[nomeDoSite].Applications)
                    {
                        // This drops the leading slash, for example "/portal" becomes "portal".
                        // The site root "/" becomes empty and is left out of the list.
                        string app = item.Path.Remove(0,1);
                        if (!string.IsNullOrEmpty(app))
                        {
                            apps.Add(app);
                            // This lookup runs for every application. Any application whose
                            // virtual-directory lookup throws makes the whole listing fail with
                            // the site-level message.
                            DirVirtualDaAplicacao(nomeDoSite,app);
                        }
                    }
                    return apps;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro ao listar as aplicações do site {0}.",nomeDoSite),ex);
            }
        }

        /// <summary>
        /// obtém o diretório virtual da aplicação
        /// </summary>
        /// <param name="nomeDoSite">Nome do site onde está a aplicação</param>
        /// <param name="nomeDaApp">Nome da aplicação</param>
        /// <returns>O nome do diretório virtual</returns>
        public VirtualDirectory DirVirtualDaAplicacao(string nomeDoSite, string nomeDaApp)
        {
            try
            {
                using (ServerManager iis = new ServerManager())
                {
                    string path = nomeDaApp;
                    // Names may be given with or without the slash; "portal" and "/portal" both
                    // resolve to "/portal".
                    if(!path.StartsWith("/"))
                        path = string.Format("/{0}", path);
                    // Exactly one virtual directory is required; any other count throws, and that
                    // exception is wrapped again by the catch below.
                    if (iis.Sites[nomeDoSite].Applications[path].VirtualDirectories.Count == 1)
                        return iis.Sites[nomeDoSite].Applications[path].VirtualDirectories[0];
                    else
                        throw new Exception(string.Format("Muitos diretórios virtuais para a aplicação {0} em {1}", nomeDaApp, nomeDoSite));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro obter o diretório virtual da aplicação {0} em {1}", nomeDaApp, nomeDoSite), ex);
            }
        }

        /// <summary>
        /// Habilita o modo 32 bits em um pool do IIS
        /// </summary>
        /// <param name="pool">Nome do pool</param>
        /// <param name="habilitar">Indica se habilita o modo de 32 bits</param>
        /// <returns>TRUE caso o modo tenha sido habilitado com sucesso</returns>
        public bool HabilitarModo32BitsNoPool(string pool, bool habilitar)
        {
            try
            {
                using (ServerManager iis = new ServerManager())
                {
                    // This changes a pool-level setting, so every application in that pool is
                    // affected.
                    iis.ApplicationPools[pool].Enable32BitAppOnWin64 = habilitar;
                    // Nothing is saved until CommitChanges; without it the change would be lost
                    // when the ServerManager is disposed.
                    iis.CommitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Não foi possível manipular o modo 32 bits para o pool {0}", pool), ex);
            }
        }

        /// <summary>
        /// Indica se uma seção tem sua delegação habilitada
        /// </summary>
        private bool DelegacaoDeRecursoHabilitada(string secao)
        {
            try
            {
                using (ServerManager iis = new ServerManager())
                {
                    // The section is read from the server-wide applicationHost configuration, not
                    // from any one site.
                    Configuration applicationHostConfiguration = iis.GetApplicationHostConfiguration();
                    ConfigurationSection authenticationSection = applicationHostConfiguration.GetSection(secao);
                    // The result is true only when the effective override mode is Allow.
                    return authenticationSection.OverrideModeEffective == OverrideMode.Allow;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao validar as delegações de recurso.", ex);
            }
        }
        
            /// <summary>
        /// Indica se a autenticação anonima tem a delegação habilitada
        /// </summary>
        /// <returns></returns>
        public bool PermiteDelgacaoAutAnonima()
        {
            return this.DelegacaoDeRecursoHabilitada(Secoes.AutenticacaoAnonima);
        }

        /// <summary>
        /// Indica se a autenticação basica tem a delegação habilitada
        /// </summary>
        public bool PermiteDelgacaoAutBasica()
        {
            return this.DelegacaoDeRecursoHabilitada(Secoes.AutenticacaoBasica);
        }

        /// <summary>
        /// Indica se a autenticação Digest tem a delegação habilitada
        /// </summary>
        /// <returns></returns>
        public bool PermiteDelgacaoAutDigest()
        {
            return this.DelegacaoDeRecursoHabilitada(Secoes.AutenticacaoDigest);
        }

        /// <summary>
        /// Indica se a autenticação por formulários tem a delegação habilitada
        /// </summary>
        public bool PermiteDelgacaoAutFormularios()
        {
            // Forms delegation is checked on the section held in Secoes.Autenticacao, the same one
            // AutenticacaoForms edits.
            return this.DelegacaoDeRecursoHabilitada(Secoes.Autenticacao);
        }

        /// <summary>
        /// Indica se a autenticação Windows tem a delegação habilitada
        /// </summary>
        public bool PermiteDelgacaoAutWindows()
        {
            return this.DelegacaoDeRecursoHabilitada(Secoes.AutenticacaoWindows);
        }

        /// <summary>
        /// Indica se um pool foi configurado para
        /// trabalhar no modo 32 bits em M64
        /// </summary>
        /// <param name="nomePool">Nome do pool</param>
        public bool PoolComModo32BitsHabilitado(string nomePool)
        {
            try
            {
                using (ServerManager iis = new ServerManager())
                {
                    // An unknown pool name ends in the wrapped exception rather than false.
                    return iis.ApplicationPools[nomePool].Enable32BitAppOnWin64;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro ao obter informações do pool {0}.", nomePool), ex);
            }
        }

        /// <summary>
        /// Obtém a configuração de uma dada aplicação
        /// </summary>
        private Application Aplicacao(string site, string app)
        {
            try
            {
                string path = app;
                if (!path.StartsWith("/"))
                    path = string.Format("/{0}", path);

                using (ServerManager iis = new ServerManager())
                {
                    // The path is normalised the same way as in DirVirtualDaAplicacao.
                    return iis.Sites[site].Applications[path];
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro ao obter a aplicação {0} em {1}", app, site), ex);
            }
        }

        /// <summary>
        /// Versão do Framework do Pool de uma aplicação
        /// </summary>
        /// <param name="nome">Nome do Pool</param>
        /// <returns>A versão do runtime</returns>
        public VersaoDotNetFramework VersaoDoFrameworkNoPoolDeAplicacao(string nome)
        {
            try
            {
                using (ServerManager iis = new ServerManager())
                {
                    // "v2.0" maps to Vs2005 and "v4.0" maps to Vs2010. Any other runtime string
                    // maps to SemSuporteManaged.
                    switch (iis.ApplicationPools[nome].ManagedRuntimeVersion)
                    {
                        case "v2.0":
                            return VersaoDotNetFramework.Vs2005;
                        case "v4.0":
                            return VersaoDotNetFramework.Vs2010;
                        default:
                            return VersaoDotNetFramework.SemSuporteManaged;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro ao obter a versão do Framework para o pool {0}", nome), ex);
            }
        }

        /// <summary>
        /// Indica se o Internet Informantion Server está instalaldo
        /// </summary>
        public bool IISInstalado()
        {
            try
            {
                // Any exception while opening the keys yields false instead of propagating.
                RegistryKey key = RegEdit.AbrirChaveEmLocalMachine();
                RegistryKey InstallKeyIIS = key.OpenSubKey(SecoesDoIIS.Raiz);
                return InstallKeyIIS != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Indica se um dado componente está instalado
        /// </summary>
        protected bool ComponenteInstalado(string componente)
        {
            try
            {
                // The component counts as installed only when its value under the Componentes key
                // reads exactly "1". A missing key or value throws inside the try and yields
                // false.
                RegistryKey Key = RegEdit.AbrirChaveEmLocalMachine();
                RegistryKey InstallKeyIIS = Key.OpenSubKey(this.SecoesDoIIS.Componentes);
                return InstallKeyIIS.GetValue(componente).ToString().Equals("1");
            }
            catch
			{
                return false;
            }
        }

        /// <summary>
        /// Indica se a autenticação Anonima está instalada
        /// </summary>
        public bool AutenticacaoAnonimaInstalada()
        {
            // These wrappers differ only in which SecoesDoIIS component name they pass to
            // ComponenteInstalado.
            return this.ComponenteInstalado(SecoesDoIIS.AutenticacaoAnonima);
        }

        /// <summary>
        /// Indica se a autenticação Básica está instalada
        /// </summary>
        public bool AutenticacaoBasicaInstalada()
        {
            return this.ComponenteInstalado(SecoesDoIIS.AutenticacaoBasica);
        }

        /// <summary>
        /// Indica se a autenticação Digest está instalada
        /// </summary>
        public bool AutenticacaoDigestInstalada()
        {
            return this.ComponenteInstalado(SecoesDoIIS.AutenticacaoDigest);
        }

        /// <summary>
        /// Indica se a autenticação Windows está instalada
        /// </summary>
        public bool AutenticacaoWindowsInstalada()
        {
            return this.ComponenteInstalado(SecoesDoIIS.AutenticacaoWindows);
        }

        /// <summary>
        /// Indica se o console de gerenciamento do IIS
        /// está instalado
        /// </summary>
        public bool ConsoleDeGerenciamentoDoIIS()
        {
            return this.ComponenteInstalado(SecoesDoIIS.ConsoleDeGerenciamento);
        }

        /// <summary>
        /// Indica se o ASP.NET está instalado no IIS
        /// </summary>
        public bool AspNetInstaladoNoIis()
        {
            return this.ComponenteInstalado(SecoesDoIIS.AspNet);
        }

        /// <summary>
        /// Indica se o ASP.NET 4.5 está instalado no IIS
        /// </summary>
        public bool AspNet45InstaladoNoIIS()
        {
            return this.ComponenteInstalado(SecoesDoIIS.AspNet45);
        }

        /// <summary>
        /// Indica se a Redireção HTTP está instalada
        /// </summary>
        public bool RedirecionamentoHttpInstalado()
        {
            return this.ComponenteInstalado(SecoesDoIIS.RedirecionamentoHttp);
        }

        /// <summary>
        /// Indica se o Conteúdo Estático está instalado
        /// </summary>
        public bool ConteudoEstaticoInstalado()
        {
            return this.ComponenteInstalado(SecoesDoIIS.ConteudoEstatico);
        }

        /// <summary>
        /// Obtém o pool da aplicação
        /// </summary>
        /// <param name="site">Nome do site</param>
        /// <param name="app">Nome da aplicação</param>
        /// <returns>Retorna o nome do Pool</returns>
        public string PoolDaAplicacao(string site, string app)
        {
            try
            {   
                // A failure inside Aplicacao arrives already wrapped and is wrapped a second time
                // here.
                return this.Aplicacao(site, app).ApplicationPoolName;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro ao obter pool da aplicação {0} em {1}",app,site),ex);
            }
        }

        /// <summary>
        /// Obtém a Url de uma aplicação no IIS
        /// </summary>
        /// <param name="site">Nome do site</param>
        /// <param name="app">Nome da Aplicação</param>
        /// <returns></returns>
        public string ObterUrlAplicacao(string site, string app)
        {
            try
            {
                using (ServerManager iis = new ServerManager())
                {
                    // The first "http" binding is preferred, then the first "https" one. A site
                    // with neither makes First throw, which is wrapped below.
                    if (iis.Sites[site].Bindings.Count(x => x.Protocol.Equals("http")) > 0)
                    {
                        var bind = iis.Sites[site].Bindings.Where(x => x.Protocol == "http").First();
                        string ip = bind.EndPoint.Address.ToString();
                        if (!bind.Host.Equals(""))
                            ip = bind.Host;
                        else if (ip == "0.0.0.0")
                            ip = System.Environment.MachineName;
                        // The app name is placed after the slash as given, so a name that already
                        // starts with "/" yields a double slash.
                        return string.Format("{0}://{1}:{2}/{3}", bind.Protocol, ip, bind.EndPoint.Port, app);
                    }
                    else
                    {
                        var bind = iis.Sites[site].Bindings.Where(x => x.Protocol == "https").First();
                        string ip = bind.EndPoint.Address.ToString();
                        if (!bind.Host.Equals(""))
                            ip = bind.Host;
                        else if (ip == "0.0.0.0")
                            ip = System.Environment.MachineName;
                        return string.Format("{0}://{1}:{2}/{3}", bind.Protocol, ip, bind.EndPoint.Port, app);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Falha ao gerar caminho web para a aplicacação {0} em {1}", app, site), ex);
            }
        }        

        /// <summary>
        /// Define a autenticação de um serviço de informação da Internet
        /// </summary>
        /// <param name="site">Nome do site</param>
        /// <param name="app">Nome da aplicação</param>
        /// <param name="secao">Seção onde a configuração de autenticação está inserida</param>
        /// <param name="habilitar">Indica se habilita a autenticação</param>
        protected bool AutenticacaoServicoInformacaoInternet(string site, string app, string secao, bool habilitar)
        {
            try
            {
                using (ServerManager iis = new ServerManager())
                {
                    // The section is taken from the site and application configuration level, so
                    // the change applies to that application.
                    Configuration _webconfig = iis.GetWebConfiguration(site, app);
                    ConfigurationSection section = _webconfig.GetSection(secao);
                    // Each of the four wrappers below sets the same "enabled" attribute on a
                    // different section.
                    section["enabled"] = habilitar;
                    // The change is saved only here, and the result is always true; failures
                    // surface only as the exception below.
                    iis.CommitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível alterar as configurações de autenticação.", ex);
            }
        }

        /// <summary>
        /// Habilita ou desabilita a Autenticação Windows
        /// </summary>
        /// <param name="habilitado">Determina se habilita ou desabilitar</param>
        /// <param name="site">Nome do site</param>
        /// <param name="app">Nome da aplicação</param>
        public bool AutenticacaoWindows(bool habilitado, string site, string app)
        {
            return this.AutenticacaoServicoInformacaoInternet(site, app, Secoes.AutenticacaoWindows, habilitado);
        }

        /// <summary>
        /// Habilita ou desabilita a Autenticação Anonima
        /// </summary>
        /// <param name="habilitado">Determina se habilita ou desabilitar</param>
        /// <param name="site">Nome do site</param>
        /// <param name="app">Nome da aplicação</param>
        public bool AutenticacaoAnonima(bool habilitado, string site, string app)
        {
            return this.AutenticacaoServicoInformacaoInternet(site, app, Secoes.AutenticacaoAnonima, habilitado);
        }

        /// <summary>
        /// Habilita ou desabilita a Autenticação Digest
        /// </summary>
        /// <param name="habilitado">Determina se habilita ou desabilitar</param>
        /// <param name="site">Nome do site</param>
        /// <param name="app">Nome da aplicação</param>
        public bool AutenticacaoDigest(bool habilitado, string site, string app)
        {
            return this.AutenticacaoServicoInformacaoInternet(site, app, Secoes.AutenticacaoDigest, habilitado);
        }

        /// <summary>
        /// Habilita ou desabilita a Autenticação Basica
        /// </summary>
        /// <param name="habilitado">Determina se habilita ou desabilitar</param>
        /// <param name="site">Nome do site</param>
        /// <param name="app">Nome da aplicação</param>
        public bool AutenticacaoBasica(bool habilitado, string site, string app)
        {
            return this.AutenticacaoServicoInformacaoInternet(site, app, Secoes.AutenticacaoBasica, habilitado);
        }

        /// <summary>
        /// Habilita a Autenticação por formulários
        /// </summary>
        /// <param name="habilitado">Determina se habilita ou desabilitar</param>
        /// <param name="site">Nome do site</param>
        /// <param name="app">Nome da aplicação</param>
        public bool AutenticacaoForms(bool habilitado, string site, string app)
        {
            try
            {
                using (ServerManager iis = new ServerManager())
                {
                    Configuration _webconfig = iis.GetWebConfiguration(site, app);
                    ConfigurationSection section = _webconfig.GetSection(Secoes.Autenticacao);
                    // Forms authentication uses "mode", not "enabled": true writes "Forms" and
                    // false writes "None".
                    string val = habilitado ? "Forms" : "None";
                    section.SetAttributeValue("mode", val);
                    iis.CommitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível alterar as configurações de autenticação.", ex);
            }
        }
    }
}
