/*
 * Checks whether the running Windows meets minimum version rules, finds the install folder, and
 * manages the Windows service named in GetListaServicos. The public start, stop, install and
 * remove methods loop over that list and go through ExisteServicoDoWindows. That method reports
 * whether the service is registered with the Service Control Manager, and it can also start or
 * stop it. Install and uninstall run InstallUtil.exe from the configured framework folder on
 * Windows 7 and Server 2008 R2, and use the installer classes in process elsewhere. The public
 * operations wrap every failure in a new exception with a Portuguese message, so they return true
 * or throw.
 */
using System.Linq;
using OsInfo.Extensions;

namespace Alledor.Utils.Gerenciador.Servicos
{
    public class GerenciadorDoWindows
    {
        /// <summary>
        /// Windows 7 and Server 2008 R2 pass only when OsInfo reports service pack 1 or higher, and
        /// Windows 8 passes at any service pack level. A version above all three passes, and
        /// anything else falls through to false.
        /// </summary>
        public bool VersaoMinimaParaServicoDoWindows()
        {
            if (System.Environment.OSVersion.IsEqualTo(OsInfo.OsVersion.WindowsSeven) || System.Environment.OSVersion.IsEqualTo(OsInfo.OsVersion.WindowsServer2008R2))
            {
                return System.Environment.OSVersion.GetServicePackVersion() >= 1;
            }
            else if (System.Environment.OSVersion.IsEqualTo(OsInfo.OsVersion.WindowsEight))
            {
                return System.Environment.OSVersion.GetServicePackVersion() >= 0;
            }
            else if (System.Environment.OSVersion.IsGreaterThan(OsInfo.OsVersion.WindowsSeven) && System.Environment.OSVersion.IsGreaterThan(OsInfo.OsVersion.WindowsServer2008R2) && System.Environment.OSVersion.IsGreaterThan(OsInfo.OsVersion.WindowsEight))
            {
                return true;
            }
            return false;
        }

        public bool VersaoMinimaParaServicoDoIIS()
        {
            return System.Environment.OSVersion.IsGreaterThanOrEqualTo(OsInfo.OsVersion.WindowsServer2012) || System.Environment.OSVersion.IsGreaterThanOrEqualTo(OsInfo.OsVersion.WindowsServer2012R2);
        }

        /// <summary>
        /// On 64-bit Windows the 32-bit Program Files folder is used. On 32-bit Windows the folder
        /// name comes from the system drive root and the installed UI culture, so C:\ with pt-BR
        /// gives C:\Arquivos de Programas\Alledor\. Any other culture on 32-bit uses the Program
        /// Files folder reported by the system.
        /// </summary>
        public string CaminhoDoServicoDoWindows()
        {
            string pastaDoPrograma = string.Empty;

            if (System.Environment.Is64BitOperatingSystem)
            {
                pastaDoPrograma = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86);
            }
            else
            {
                if (System.Globalization.CultureInfo.InstalledUICulture.Name.ToLower() == "pt-br")
                {
                    pastaDoPrograma = System.IO.Path.GetPathRoot(System.Environment.SystemDirectory) + "Arquivos de Programas";
                }
                else if (System.Globalization.CultureInfo.InstalledUICulture.Name.ToLower() == "en-us")
                {
                    pastaDoPrograma = System.IO.Path.GetPathRoot(System.Environment.SystemDirectory) + "Program Files";
                }
                else
                {
                    pastaDoPrograma = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
                }
            }

            return pastaDoPrograma + "\\Alledor\\";
        }

        /// <summary>
        /// Reads the NT kernel version directly rather than through OsInfo: 6.1 gives false, while
        /// 6.2 and 10.0 give true. Non-NT platforms always give false.
        /// </summary>
        public bool VersaoWindowsMaiorIgualAo8()
        {
            var OS = System.Environment.OSVersion;
            return (OS.Platform == System.PlatformID.Win32NT) && ((OS.Version.Major > 6) || (OS.Version.Major == 6 && OS.Version.Minor >= 2));
        }

        /// <summary>
        /// Deletes the folder and everything under it; a missing folder is a no-op.
        /// </summary>
        public void RemoverDiretorio(string Caminho)
        {
            if (System.IO.Directory.Exists(Caminho))
                System.IO.Directory.Delete(Caminho, true);
        }

        /// <summary>
        /// Empties the folder but keeps it. It does not check that the folder exists, so a missing
        /// folder makes GetFiles throw DirectoryNotFoundException.
        /// </summary>
        public void LimparDiretorio(string Caminho)
        {
            System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(Caminho);

            foreach (System.IO.FileInfo file in directory.GetFiles()) file.Delete();
            foreach (System.IO.DirectoryInfo subDirectory in directory.GetDirectories()) subDirectory.Delete(true);
        }

        /// <summary>
        /// A new list is built on every call. The two Verifica methods look only at the first
        /// entry, while the other operations loop over all of them. Each name is used as the
        /// service name, the process name and the executable name without .exe.
        /// </summary>
        private System.Collections.Generic.List<string> GetListaServicos()
        {
            return new System.Collections.Generic.List<string>()
            {
                "ServicoeSocialWindows"

            };
        }

        /// <summary>
        /// GetProcessesByName matches the name without .exe and returns an empty array when nothing
        /// matches. Kill does not wait for the process to exit.
        /// </summary>
        public void MatarProcessoDoServicodoWindows(string Servico)
        {
            System.Diagnostics.Process[] processos = System.Diagnostics.Process.GetProcessesByName(Servico);

            if (processos != null)
            {
                foreach (System.Diagnostics.Process Encontrado in processos)
                {
                    Encontrado.Kill();
                }
            }
        }

        /// <summary>
        /// Returns true or throws, never false.
        /// </summary>
        public bool PararServicoDoWindows(string DiretorioDaAplicacao)
        {
            try
            {
                var ListaServicos = GetListaServicos();

                foreach (var Servico in ListaServicos)
                {
                    // The process is killed first; ExisteServicoDoWindows then calls Stop only if
                    // the controller still reports Running and CanStop.
                    MatarProcessoDoServicodoWindows(Servico);

                    ExisteServicoDoWindows(Servico, DiretorioDaAplicacao, Enumeradores.OperacaoParaServicoDoWindows.Parar);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Não foi possível parar o Serviço do eSocial do Windows. Erro: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Only a registered service that is currently Stopped gets a Start request, and the call
        /// does not wait for it to reach Running.
        /// </summary>
        public bool IniciarServicoDoWindows(string DiretorioDaAplicacao)
        {
            try
            {
                var ListaServicos = GetListaServicos();

                foreach (var Servico in ListaServicos)
                {
                    ExisteServicoDoWindows(Servico, DiretorioDaAplicacao, Enumeradores.OperacaoParaServicoDoWindows.Iniciar);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Não foi possível iniciar o Serviço do eSocial do Windows. Erro: " + ex.Message, ex);
            }
        }

        public bool VerificaServicoDoWindowsInstalado()
        {
            try
            {
                System.Collections.Generic.List<System.ServiceProcess.ServiceController> Servicos = new System.Collections.Generic.List<System.ServiceProcess.ServiceController>(System.ServiceProcess.ServiceController.GetServices());
                return Servicos.Exists(Servico => Servico.ServiceName == GetListaServicos().First());
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Serviço do Windows não instalado.", ex);
            }
        }

        public bool VerificaServicoDoWindowsRodando()
        {
            try
            {
                // Blocks the calling thread for ten seconds before taking the snapshot, because
                // Start in ExisteServicoDoWindows returns without waiting for Running.
                System.Threading.Thread.Sleep(10000);
                System.Collections.Generic.List<System.ServiceProcess.ServiceController> Servicos = new System.Collections.Generic.List<System.ServiceProcess.ServiceController>(System.ServiceProcess.ServiceController.GetServices());
                return Servicos.Exists(Servico => Servico.ServiceName == GetListaServicos().First() && Servico.Status == System.ServiceProcess.ServiceControllerStatus.Running);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Serviço do Windows não iniciado.", ex);
            }
        }

        public bool InstalarServicoDoWindows(string DiretorioDaAplicacao)
        {
            try
            {
                var ListaServicos = GetListaServicos();
                string caminhoDoServico = string.Empty;

                foreach (var servico in ListaServicos)
                {
                    // The path is plain concatenation, so DiretorioDaAplicacao must end in a
                    // separator. C:\App\ gives C:\App\ServicoeSocialWindows.exe, while C:\App
                    // gives C:\AppServicoeSocialWindows.exe, which is not found, and the service
                    // is skipped without an error.
                    caminhoDoServico = DiretorioDaAplicacao + servico + ".exe";

                    if (System.IO.File.Exists(caminhoDoServico))
                    {
                        // Registers the service only when it is absent. If it is present and
                        // running, it is stopped as a side effect and nothing is reinstalled.
                        if (!ExisteServicoDoWindows(servico, DiretorioDaAplicacao, Enumeradores.OperacaoParaServicoDoWindows.Parar))
                        {
                            InstalacaoDoServicoDoWindows(caminhoDoServico);
                        }
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Não foi possível registar o Serviço do eSocial do Windows. Erro: " + ex.Message, ex);
            }
        }

        public bool RemoverServicoDoWindows(string DiretorioDaAplicacao)
        {
            try
            {
                var ListaServicos = GetListaServicos();
                string caminhoDoServico = string.Empty;

                foreach (var servico in ListaServicos)
                {
                    // The process is killed before any other check, even when the executable or
                    // the registration is missing.
                    MatarProcessoDoServicodoWindows(servico);

                    caminhoDoServico = DiretorioDaAplicacao + servico + ".exe";

                    if (System.IO.File.Exists(caminhoDoServico))
                    {
                        // Uninstalls only when the executable is in the folder and the service is
                        // registered; the Parar call also stops it first if it is Running.
                        if (ExisteServicoDoWindows(servico, DiretorioDaAplicacao, Enumeradores.OperacaoParaServicoDoWindows.Parar))
                        {
                            DesinstalarServicoDoWindows(caminhoDoServico);
                        }
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Não foi possível remover o registro do Serviço do eSocial do Windows. Erro: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Windows 7 and Server 2008 R2 run InstallUtil /u, and only Server 2008 R2 uses the 64-bit
        /// framework folder. Other versions unregister by service name through ServiceInstaller.
        /// </summary>
        private bool DesinstalarServicoDoWindows(string CaminhoDoServico)
        {
            try
            {
                if (System.Environment.OSVersion.IsEqualTo(OsInfo.OsVersion.WindowsSeven) || System.Environment.OSVersion.IsEqualTo(OsInfo.OsVersion.WindowsServer2008R2))
                {
                    Configuracao.ArquivoDeConfiguracaoDaAplicacao ConfiguracaoDoarquivoDaAplicacao = new Configuracao.ArquivoDeConfiguracaoDaAplicacao();
                    string DiretorioFramework = System.Environment.OSVersion.IsEqualTo(OsInfo.OsVersion.WindowsServer2008R2) ? ConfiguracaoDoarquivoDaAplicacao.DiretorioFramework64 : ConfiguracaoDoarquivoDaAplicacao.DiretorioFramework;
                    System.Diagnostics.ProcessStartInfo processo = new System.Diagnostics.ProcessStartInfo();

                    // The argument is the quoted executable path.
                    processo.Arguments = string.Format("{0} \"{1}\"", "/u", CaminhoDoServico);
                    processo.FileName = string.Format("{0}\\{1}", DiretorioFramework, "InstallUtil.exe");
                    processo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

                    ExecutarInstallUtil(processo);
                }
                else
                {
                    System.ServiceProcess.ServiceInstaller servico = new System.ServiceProcess.ServiceInstaller();
                    // ServiceInstaller is given a new, empty InstallContext before Uninstall, and
                    // no saved state is passed.
                    System.Configuration.Install.InstallContext contexto = new System.Configuration.Install.InstallContext();
                    servico.Context = contexto;
                    servico.ServiceName = System.IO.Path.GetFileNameWithoutExtension(CaminhoDoServico);
                    servico.Uninstall(null);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("DesinstalarServicoDoWindows: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Receives the full executable path. Windows 7 and Server 2008 R2 run InstallUtil /i, and
        /// other versions load the assembly in an AssemblyInstaller.
        /// </summary>
        private bool InstalacaoDoServicoDoWindows(string CaminhoDoServico)
        {
            try
            {
                if (System.Environment.OSVersion.IsEqualTo(OsInfo.OsVersion.WindowsSeven) || System.Environment.OSVersion.IsEqualTo(OsInfo.OsVersion.WindowsServer2008R2))
                {
                    Configuracao.ArquivoDeConfiguracaoDaAplicacao ConfiguracaoDoarquivoDaAplicacao = new Configuracao.ArquivoDeConfiguracaoDaAplicacao();
                    string DiretorioFramework = System.Environment.OSVersion.IsEqualTo(OsInfo.OsVersion.WindowsServer2008R2) ? ConfiguracaoDoarquivoDaAplicacao.DiretorioFramework64 : ConfiguracaoDoarquivoDaAplicacao.DiretorioFramework;
                    System.Diagnostics.ProcessStartInfo processo = new System.Diagnostics.ProcessStartInfo();

                    processo.Arguments = string.Format("{0} \"{1}\"", "/i", CaminhoDoServico);
                    processo.FileName = string.Format("{0}\\{1}", DiretorioFramework, "InstallUtil.exe");
                    processo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    ExecutarInstallUtil(processo);
                }
                else
                {
                    // The command line is one empty string, so no installer options are passed.
                    // UseNewContext gives this run its own InstallContext.
                    System.Configuration.Install.AssemblyInstaller assemblyInstaller = new System.Configuration.Install.AssemblyInstaller(CaminhoDoServico, new string[] { "" });

                    assemblyInstaller.UseNewContext = true;
                    // Commit runs only if Install returns without throwing; any exception goes to
                    // the catch and is wrapped.
                    assemblyInstaller.Install(null);
                    assemblyInstaller.Commit(null);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("InstalacaoDoServicoDoWindows: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Waits for InstallUtil.exe to finish; a non-zero exit code raises an exception.
        /// </summary>
        private static void ExecutarInstallUtil(System.Diagnostics.ProcessStartInfo processo)
        {
            using (System.Diagnostics.Process execucao = System.Diagnostics.Process.Start(processo))
            {
                execucao.WaitForExit();
                if (execucao.ExitCode != 0)
                    throw new System.Exception("InstallUtil.exe terminou com o código " + execucao.ExitCode);
            }
        }

        /// <summary>
        /// Requests Start when Operacao is Iniciar and the service is Stopped. Requests Stop when
        /// Operacao is Parar and the service is Running and CanStop. Neither call waits for the new
        /// state.
        /// </summary>
        private bool ExisteServicoDoWindows(string NomeDoServico, string DiretorioDoServico, Enumeradores.OperacaoParaServicoDoWindows Operacao)
        {
            bool Existe = false;

            System.Collections.Generic.List<System.ServiceProcess.ServiceController> Servicos = new System.Collections.Generic.List<System.ServiceProcess.ServiceController>(System.ServiceProcess.ServiceController.GetServices());

            if (Servicos != null)
            {
                foreach (var Encontrado in Servicos)
                {
                    if (Encontrado.ServiceName == NomeDoServico)
                    {
                        Existe = true;

                        if (Operacao == Enumeradores.OperacaoParaServicoDoWindows.Iniciar && (Encontrado.Status == System.ServiceProcess.ServiceControllerStatus.Stopped))
                        {
                            Encontrado.Start();
                        }
                        else if (Operacao == Enumeradores.OperacaoParaServicoDoWindows.Parar && Encontrado.Status == System.ServiceProcess.ServiceControllerStatus.Running && Encontrado.CanStop)
                        {
                            Encontrado.Stop();
                        }
                    }
                }
            }

            return Existe;
        }
    }
}
