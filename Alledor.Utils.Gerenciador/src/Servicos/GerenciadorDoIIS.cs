/*
 * Queries and changes IIS configuration through Microsoft.Web.Administration, and reads the
 * registry to check whether IIS and ASP.NET are installed. Each public method opens its own
 * ServerManager, reads or changes one thing, and, for changes, calls CommitChanges before
 * disposing it, so no state is kept between calls. Failures are rethrown as a new Exception with a
 * Portuguese message and the original error as InnerException. The registry checks instead return
 * false on any error. Section paths for the delegation checks come from the SecoesGerais held in
 * Secoes, and registry key and value names come from SecoesDoIIS.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.ServiceProcess;
using Alledor.Utils.Base.Configuracao;
using Alledor.Utils.Base.Entidades.Enumeradores;
using Microsoft.Web.Administration;
using Microsoft.Win32;
using Application = Microsoft.Web.Administration.Application;
using Alledor.Utils.Base.Utils;

namespace Alledor.Utils.Gerenciador.Servicos
{

    /// <summary>
    /// The name lookups use the site, application or pool name exactly as given. Application paths
    /// are normalized to begin with "/" before lookup.
    /// </summary>
    public class GerenciadorDoIIS
    {
        protected SecoesGerais Secoes;
        protected SecoesDeRegistroDoIIS SecoesDoIIS;

        public GerenciadorDoIIS()
        {
            Secoes = new SecoesGerais();
            SecoesDoIIS = new SecoesDeRegistroDoIIS();
        }

        /// <summary>
        /// Returns the names of all sites in the order ServerManager lists them.
        /// </summary>
        public List<string> Sites()
        {
            try
            {
                using (var srvMan = new ServerManager())
                {
                    var sites = new List<string>();
                    foreach (Site s in srvMan.Sites)
                    {
                        sites.Add(s.Name);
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
        /// Deletes the site with its applications and bindings from the configuration once
        /// CommitChanges runs.
        /// </summary>
        public void RemoverSite(string NomeDoSite)
        {
            using(var srvMan = new ServerManager())
            {
                Site s = srvMan.Sites[NomeDoSite];
                srvMan.Sites.Remove(s);
                srvMan.CommitChanges();
            }
        }

        /// <summary>
        /// Removes every application of the site, the root application "/" included. The loop
        /// always removes the entry at index 0 and does not enumerate with foreach, because
        /// changing a collection while enumerating it throws.
        /// </summary>
        public void RemoverAplicacoes(string NomeDoSite)
        {
            using (var srvMan = new ServerManager())
            {
                var s = srvMan.Sites[NomeDoSite];
                var apps = s.Applications.ToList();
                while( s.Applications.Count > 0)
                    s.Applications.Remove(s.Applications[0]);
                srvMan.CommitChanges();

            }
        }

        public void RemoverPool(string NomeDoPool)
        {
            using (var srvMan = new ServerManager())
            {
                
                srvMan.ApplicationPools.Remove(srvMan.ApplicationPools[NomeDoPool]);
                srvMan.CommitChanges();

            }
        }

        /// <summary>
        /// Returns application paths without their leading slash, so "/loja" becomes "loja". The
        /// root application "/" becomes empty and is left out.
        /// </summary>
        public List<string> Aplicacoes(string nomeDoSite)
        {
            try
            {
                using (var srvMan = new ServerManager())
                {
                    var apps = new List<string>();
                    foreach (Application app in srvMan.Sites[nomeDoSite].Applications)
                    {
                        string n = app.Path.Remove(0, 1);
                        if (!string.IsNullOrEmpty(n))
                        {
                            apps.Add(n);
                            // The returned directory is not used, but the call throws unless the
                            // application has exactly one virtual directory. In that case the
                            // whole listing fails with this method's error message.
                            VirtualDirectory v = DirVirtualDaAplicacao(nomeDoSite, n);
                        }
                    }
                    return apps;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro ao listar as aplicações do site {0}.", nomeDoSite), ex);
            }
        }

        /// <summary>
        /// Returns the parent folder of the first virtual directory of the site's first
        /// application, which is normally the root, with variables such as %SystemDrive% expanded.
        /// For example, a root physical path ending in \sites\loja gives the folder \sites. It
        /// returns null when the site has no applications.
        /// </summary>
        public DirectoryInfo DiretorioFisicoDoSite(String NomeDoSite)
        {
            try
            {
                using (var srvMan = new ServerManager())
                {
                    if (srvMan.Sites[NomeDoSite].Applications.Count > 0)
                    {
                        return
                            System.IO.Directory.GetParent(Environment.ExpandEnvironmentVariables(srvMan.Sites[NomeDoSite].Applications[0].VirtualDirectories.First().PhysicalPath));
                    }
                    
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro obter o diretório físico do site {0}.", NomeDoSite), ex);
            }
        }

        /// <summary>
        /// Accepts the application name with or without a leading "/".
        /// </summary>
        public VirtualDirectory DirVirtualDaAplicacao(string nomeDoSite, string nomeDaApp)
        {
            try
            {
                using (var srvMan = new ServerManager())
                {
                    var app = nomeDaApp;
                    if (!app.StartsWith("/"))
                    {
                        app = String.Format("/{0}", app);
                    }
                    // Only a single virtual directory is accepted. Zero or several directories
                    // both raise the "Muitos" exception, which the catch below wraps again.
                    if (srvMan.Sites[nomeDoSite].Applications[app].VirtualDirectories.Count == 1)
                    {
                        return srvMan.Sites[nomeDoSite].Applications[app].VirtualDirectories[0];
                    }
                    else
                    {
                        throw new Exception(string.Format("Muitos diretórios virtuais para a aplicação {0} em {1}", nomeDaApp, nomeDoSite));
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("Erro obter o diretório virtual da aplicação {0} em {1}", nomeDaApp, nomeDoSite), e);
            }
            
            
        }




        /// <summary>
        /// Lets the pool run 32-bit worker processes on 64-bit Windows. It returns true after
        /// committing, and on any failure it throws instead of returning false. The other pool
        /// setters below follow the same contract.
        /// </summary>
        public Boolean HabilitarModo32BitsNoPool(string Pool)
        {
            try
            {
                using (var srvMan = new ServerManager())
                {

                    srvMan.ApplicationPools[Pool].Enable32BitAppOnWin64 = true;
                    srvMan.CommitChanges();
                    return true;
                }
            }
            catch (Exception exp)
            {
                throw new Exception(string.Format("Não foi possível manipular o modo 32 bits para o pool {0}.", Pool), exp);
                
            }
        }

        /// <summary>
        /// Turns on AutoStart and sets StartMode to AlwaysRunning, so IIS starts the worker process
        /// without waiting for the first request. Both changes are written in a single commit.
        /// </summary>
        public Boolean HabilitarStartModeParaAlwaysRunning(string NomeDoPool)
        {
            try
            {
                using (var srvMan = new ServerManager())
                {
                    srvMan.ApplicationPools[NomeDoPool].AutoStart = true;
                    srvMan.ApplicationPools[NomeDoPool].StartMode = StartMode.AlwaysRunning;
                    srvMan.CommitChanges();
                    return true;
                }
            }
            catch(Exception ex)
            {
                throw new Exception(String.Format("Não foi possível habilitar o Start Mode para AlwaysRunning do pool {0}.", NomeDoPool), ex);
            }
        }

        /// <summary>
        /// Runs the pool's worker process under the LocalSystem account.
        /// </summary>
        public Boolean AtualizarIdentityParaLocalSystemDoPool(string NomeDoPool)
        {
            try
            {
                using (var srvMan = new ServerManager())
                {
                    srvMan.ApplicationPools[NomeDoPool].ProcessModel.IdentityType = ProcessModelIdentityType.LocalSystem;
                    srvMan.CommitChanges();
                    return true;
                }
            }
            catch(Exception ex)
            {
                throw new Exception(String.Format("Não foi possível alterar o Identity para LocalSystem do pool {0}.", NomeDoPool), ex);
            }
        }

        /// <summary>
        /// An idle timeout of zero keeps IIS from shutting the worker process down when it receives
        /// no requests.
        /// </summary>
        public Boolean AtualizarIdleTimeOutParaZeroDoPool(string NomeDoPool)
        {
            try
            {
                using (var srvMan = new ServerManager())
                {
                    srvMan.ApplicationPools[NomeDoPool].ProcessModel.IdleTimeout = TimeSpan.Zero;
                    srvMan.CommitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Não foi possível alterar o IdleTimeout para zero do pool {0}.", NomeDoPool), ex);
            }
        }

       
        /// <summary>
        /// Sets DisallowOverlappingRotation, so that on recycle the old worker process stops before
        /// the new one starts.
        /// </summary>
        public Boolean HabilitarDisableOverlappedRecycleDoPool(string NomeDoPool)
        {
            try
            {
                using (var srvMan = new ServerManager())
                {
                    srvMan.ApplicationPools[NomeDoPool].Recycling.DisallowOverlappingRotation = true;
                    srvMan.CommitChanges();
                    return true;
                }
            }
            catch(Exception ex)
            {
                throw new Exception(String.Format("Não foi possível habilitar o DisableOverlappedRecycle do pool {0}.", NomeDoPool), ex);
            }
        }

        /// <summary>
        /// Reads the section from applicationHost.config and reports true only when its effective
        /// override mode is Allow, which lets lower-level web.config files set it. Deny and Inherit
        /// both give false, and a section name that cannot be read throws a wrapped exception.
        /// </summary>
        private Boolean DelegacaoDeRecursoHabilitada(string secao)
        {
            try
            {
                using (var srvMan = new ServerManager())
                {
                    var config = srvMan.GetApplicationHostConfiguration();
                    var section = config.GetSection(secao);
                    return section.OverrideModeEffective == OverrideMode.Allow;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao validar as delegações de recurso.", ex);
            }
        }

        public Boolean PermiteDelgacaoAutAnonima()
        {
            return DelegacaoDeRecursoHabilitada(Secoes.AutenticacaoAnonima);
        }

        public Boolean PermiteDelegacaoAutenticacaoBasica()
        {
            return DelegacaoDeRecursoHabilitada(Secoes.AutenticacaoBasica);
        }

        public Boolean PermiteDelegacaoAutenticacaoDigest()
        {
            return DelegacaoDeRecursoHabilitada(Secoes.AutenticacaoDigest);
        }

        /// <summary>
        /// Checks delegation of the section named by Secoes.Autenticacao.
        /// </summary>
        public Boolean PermiteDelegacaoAutenticacaoFormularios()
        {
            return DelegacaoDeRecursoHabilitada(Secoes.Autenticacao);
        }

        public Boolean PermiteDelgacaoAutWindows()
        {
            return DelegacaoDeRecursoHabilitada(Secoes.AutenticacaoWindows);
        }

        public bool PoolComModo32BitsHabilitado(string nomePool)
        {
            try
            {
                using (var srvMan = new ServerManager())
                {
                    return srvMan.ApplicationPools[nomePool].Enable32BitAppOnWin64;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Erro ao obter informações do pool {0}.", nomePool), ex);
            }

        }

        private Application Aplicacao(string site, string app)
        {
            try
            {
                var appN = app;
                if (!appN.StartsWith("/"))
                {
                    appN = String.Format("/{0}", appN);
                }
                using (var srvMan = new ServerManager())
                {
                    return srvMan.Sites[site].Applications[appN];
                }
            }
            catch (Exception ex)
            {
                throw new Exception( String.Format("Erro ao obter a aplicação {0} em {1}", app, site), ex);
            }
            
        }

        /// <summary>
        /// Maps the pool's ManagedRuntimeVersion string. "v2.0" gives Framework20, "v4.0" gives
        /// Framework40, and any other value, including a pool without managed code, gives
        /// Framework10.
        /// </summary>
        public VersaoDotNetFramework VersaoDoFrameworkNoPoolDeAplicacao(string nome)
        {
            try
            {
                using (var srvMan = new ServerManager())
                {
                    switch (srvMan.ApplicationPools[nome].ManagedRuntimeVersion)
                    {
                        case "v2.0":
                            return VersaoDotNetFramework.Framework20;
                        case "v4.0":
                            return VersaoDotNetFramework.Framework40;
                        default:
                            return VersaoDotNetFramework.Framework10;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Erro ao obter a versão do Framework para o pool {0}", nome), ex);
            }
        }

        /// <summary>
        /// True when the IIS key exists in the registry; a missing key, or any exception such as
        /// missing rights, returns false.
        /// </summary>
        public Boolean IISInstalado()
        {
            try
            {
                var HKLM = RegEdit.AbrirChaveEmLocalMachine();
                var IIS = HKLM.OpenSubKey(SecoesDoIIS.Raiz);
                if (IIS != null)
                    return true;

                return false;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the named value under the IIS components key exists and its text
        /// is exactly "1". A missing key or value raises an exception inside the try, so it returns
        /// false.
        /// </summary>
        protected Boolean ComponenteInstalado(string componente)
        {
            try
            {
                RegistryKey HKLM = RegEdit.AbrirChaveEmLocalMachine();
                var ASPNET = HKLM.OpenSubKey(SecoesDoIIS.Componentes);
                return (ASPNET.GetValue(componente).ToString() == "1");
            }
            catch
            {
                return false;
            }
        }

        public Boolean AspNetInstaladoNoIIS()
        {
            return ComponenteInstalado(SecoesDoIIS.AspNet);
        }

        public Boolean AspNet45InstaladoNoIIS()
        {
            return ComponenteInstalado(SecoesDoIIS.AspNet45);
        }

        /// <summary>
        /// Returns the pool name of the Application that Aplicacao found. Errors arrive wrapped
        /// twice, once by Aplicacao and once here.
        /// </summary>
        public string PoolDaAplicacao(string site, string app)
        {
            try
            {
                return Aplicacao(site, app).ApplicationPoolName;
            }
            catch (Exception ex)
            {
                throw new Exception( String.Format("Erro ao obter pool da aplicação {0} em {1}", app, site), ex);
            }
        }



        public String ObterUrlAplicacao(string site, string app)
        {
            try
            {
                using (var srvMan = new ServerManager())
                {
                    if (srvMan.Sites[site].Bindings.Count(bi => bi.Protocol.Equals("http")) > 0)
                    {
                        var bind = srvMan.Sites[site].Bindings.Where(bi => bi.Protocol == "http").First();
                        var host = bind.EndPoint.Address.ToString();
                        if (!bind.Host.Equals(""))
                        {
                            host = bind.Host;
                        }
                        else if (host == "0.0.0.0")
                        {
                            host = Environment.MachineName;
                        }

                        // The app name is inserted as given, so a leading "/" in it produces a
                        // double slash in the URL.
                        return string.Format("{0}://{1}:{2}/{3}", bind.Protocol, host, bind.EndPoint.Port, app);
                    }
                    else
                    {
                        var bind = srvMan.Sites[site].Bindings.Where(bi => bi.Protocol == "https").First();
                        var host = bind.EndPoint.Address.ToString();
                        if (!bind.Host.Equals(""))
                        {
                            host = bind.Host;
                        }
                        else if (host == "0.0.0.0")
                        {
                            host = Environment.MachineName;
                        }

                        return string.Format("{0}://{1}:{2}/{3}", bind.Protocol, host, bind.EndPoint.Port, app);
                    }

                }
                
            }
            catch (Exception ex)
            {
                throw new Exception( String.Format("Falha ao gerar caminho web para a aplicação {0} em {1}", app, site), ex);
            }
        }




        
    }
}
