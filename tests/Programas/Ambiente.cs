/*
 * What the two programs need from the machine, made once for all the tests of this project:
 *  - a display: with no DISPLAY set, an Xvfb is started (-displayfd picks a free one) and DISPLAY is
 *    set before WinForms starts, so plain `dotnet test` works; under xvfb-run its display is used.
 *    The Xvfb ends by itself (-terminate) when this process, its only client, closes its connection;
 *    killing it earlier would bring down the test host while a failed test's form is still open;
 *  - Mono's file-backed registry (MONO_REGISTRY_PATH, read on first use) with the keys the
 *    requirement checks read: .NET 4 and 3.5 installed, and the IIS components;
 *  - both certificate stores MY, which the CertificadoDigital control opens;
 *  - the framework folder: this base directory, where the build puts the aspnet_regiis.exe stand-in
 *    (stubs/AspNetRegIis; aspnet_regiis is not part of Mono).
 * Configurar puts a program's appSettings in place. Under dotnet test on Mono the configuration is
 * the test host's, read before any test runs (see tests/Comum/AmbienteDeTeste.cs), and Mono builds
 * ConfigurationManager.AppSettings afresh on each call from the loaded Configuration (the private
 * Configuration of its ClientConfigurationSystem), so the settings are replaced there, in memory.
 * Paths the code roots in the Windows folder, which is "" on Mono, are written relative to "/" and
 * rely on MONO_IOMAP=all, as the programs do.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

namespace Testes.Programas
{
    [CollectionDefinition("Programas")]
    public class Colecao : ICollectionFixture<Ambiente>
    {
    }

    public sealed class Ambiente : IDisposable
    {
        public string Pasta { get; private set; }

        /// <summary>
        /// Folder of a package beside the exe, built as the programs build it: the base directory
        /// and the name joined with nothing between (the test host's base directory has no
        /// trailing separator, a program's has one).
        /// </summary>
        public static string Pacote(string nome)
        {
            return AppDomain.CurrentDomain.BaseDirectory + nome;
        }

        public Ambiente()
        {
            if (Environment.GetEnvironmentVariable("MONO_IOMAP") != "all")
                throw new InvalidOperationException("Os programas montam caminhos com \\: rode os testes com MONO_IOMAP=all.");
            Pasta = Path.Combine(Path.GetTempPath(), "programas-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(Pasta);

            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                Process xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -terminate") { UseShellExecute = false, RedirectStandardOutput = true });
                Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
            }

            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Pasta, "registro"));
            RegistryKey maquina = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            maquina.CreateSubKey(@"Software\Microsoft\NET Framework Setup\NDP\v4\Full").SetValue("Install", 1);
            maquina.CreateSubKey(@"Software\Microsoft\NET Framework Setup\NDP\v3.5").SetValue("Install", 1);
            RegistryKey componentes = maquina.CreateSubKey(@"Software\Microsoft\InetStp\Components");
            foreach (string componente in new[] { "ASPNET", "ManagementConsole", "HttpRedirect", "StaticContent", "AnonymousAuthentication", "WindowsAuthentication" })
                componentes.SetValue(componente, 1);

            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config/.mono/certs/MY"));
            Directory.CreateDirectory("/usr/share/.mono/certs/MY");

            Application.ThreadException += (o, e) => Tela.Falha = e.Exception;
        }

        /// <summary>
        /// Replaces the appSettings with the framework folder, the stand-in executable and these
        /// values. The record of the installation (Arquivador) goes to a new file of this run.
        /// </summary>
        public void Configurar(string nomeDaConexao, params string[] chavesEValores)
        {
            object sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var carregada = (System.Configuration.Configuration)sistema.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sistema);
            KeyValueConfigurationCollection configuracao = carregada.AppSettings.Settings;
            configuracao.Clear();
            configuracao.Add("DirDefaultFramework32", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
            configuracao.Add("DirDefaultFramework64", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
            configuracao.Add("ExeAspNetIIS", "aspnet_regiis.exe");
            configuracao.Add("NomeConexao", nomeDaConexao);
            configuracao.Add("Arquivador", Path.Combine(Pasta, Guid.NewGuid() + ".xml").TrimStart('/').Replace('/', '\\'));
            for (int i = 0; i < chavesEValores.Length; i += 2)
                configuracao.Add(chavesEValores[i], chavesEValores[i + 1]);
        }

        /// <summary>
        /// Writes the IIS stand-in's file (ARQUIVO_DO_IIS) of this run: one pool on .NET 4.0 and one
        /// site on port 80 whose applications (paths without their "/", "" for the root) use that
        /// pool and the folders of the same names under pastas.
        /// </summary>
        public void Iis(string site, string pool, string pastas, params string[] aplicacoes)
        {
            string iis = Path.Combine(Pasta, "iis.xml");
            new XElement("configuration", new XElement("system.applicationHost",
                new XElement("applicationPools", new XElement("add", new XAttribute("name", pool), new XAttribute("managedRuntimeVersion", "v4.0"))),
                new XElement("sites", new XElement("site", new XAttribute("name", site),
                    aplicacoes.Select(a => new XElement("application", new XAttribute("path", "/" + a), new XAttribute("applicationPool", pool),
                        new XElement("virtualDirectory", new XAttribute("path", "/"), new XAttribute("physicalPath", Path.Combine(pastas, a))))),
                    new XElement("bindings", new XElement("binding", new XAttribute("protocol", "http"), new XAttribute("bindingInformation", "*:80:"))))))).Save(iis);
            Environment.SetEnvironmentVariable("ARQUIVO_DO_IIS", iis);
        }

        /// <summary> Writes the files, relative to pasta, creating their folders. </summary>
        public static void Criar(string pasta, params string[] arquivosEConteudos)
        {
            for (int i = 0; i < arquivosEConteudos.Length; i += 2)
            {
                string arquivo = Path.Combine(pasta, arquivosEConteudos[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
                File.WriteAllText(arquivo, arquivosEConteudos[i + 1]);
            }
        }

        public void Dispose()
        {
            try { Directory.Delete(Pasta, true); } catch { }
        }
    }
}
