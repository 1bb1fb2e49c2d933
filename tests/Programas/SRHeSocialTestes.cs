/*
 * Runs SRHeSocial's Program.Main through Tela in its /Instala, /Atualiza, /Configura and /? modes,
 * then checks the files and the record the program leaves. The two theories run once as a Windows
 * service and once under IIS. The constructor resets the appSettings and creates the
 * ServicoeSocialWindows package ("versão 2" exe plus a config with an empty connection) before
 * each test. Preparar returns the target folder and the name of the file that holds the
 * connection, and for IIS it first writes the IIS file and copies in the built web package. Gravar
 * saves the Arquivista record that /Atualiza and /Configura need. Dispose removes /Alledor, the
 * packages, the PortalRH folder and the elliptic-curve certificate.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Linq;
using Alledor.Utils.Controles;
using Alledor.Utils.Gerenciador.Configuracao;
using Alledor.Utils.Gerenciador.Enumeradores;
using SRHeSocial;
using Xunit;

namespace Testes.Programas
{
    /// <summary>
    /// SRHeSocial.exe through its Main and forms. The Windows service target is the code's own
    /// CaminhoDoServicoDoWindows, "\Alledor\" under an empty Program Files folder, which is /Alledor
    /// here; the package is a small ServicoeSocialWindows folder beside the tests. The IIS target is
    /// the application ServicoeSocial of a site on the IIS stand-in, and its package is the
    /// ServicoeSocialWeb folder that the build puts beside SRHeSocial.exe.
    /// </summary>
    [Collection("Programas")]
    public class SRHeSocialTestes : IDisposable
    {
        /// <summary>
        /// This folder is the Windows target. The update test writes the old exe here even for IIS,
        /// which is why PacoteCopiado checks it for the Windows case.
        /// </summary>
        private const string Destino = "/Alledor";
        private const string Site = "Site eSocial";
        /// <summary>
        /// Tests derive installed variants by replacing the exact text connectionString="", so that
        /// empty attribute must stay as written.
        /// </summary>
        private const string ConfigDoServico = "<configuration><connectionStrings><add name=\"Alledor\" connectionString=\"\" providerName=\"FirebirdSql.Data.FirebirdClient\" /></connectionStrings></configuration>";
        private readonly Ambiente Ambiente;
        private readonly string Pacote;

        public SRHeSocialTestes(Ambiente ambiente)
        {
            Ambiente = ambiente;
            // Values are key, value pairs. The four Insub keys name the connection file for each
            // service kind, userSettings.config and authentication.config, which the update test
            // checks to be kept or merged rather than replaced.
            Ambiente.Configurar("Alledor", "Insub-1", "ServicoeSocialWindows.exe.config", "Insub-2", "web.config", "Insub-3", "userSettings.config", "Insub-4", "authentication.config");
            Pacote = Ambiente.Pacote("ServicoeSocialWindows");
            // The package's exe reads "versão 2", the text PacoteCopiado expects at Destino for a
            // Windows service.
            Ambiente.Criar(Pacote, "ServicoeSocialWindows.exe", "versão 2", "ServicoeSocialWindows.exe.config", ConfigDoServico);
        }

        /// <summary>
        /// Loaded once from the PEM beside the tests; the install test adds it to the machine
        /// store, and Dispose removes it.
        /// </summary>
        private static readonly X509Certificate2 CurvaEliptica = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CurvaEliptica.pem"));

        /// <summary>
        /// The store opened is LocalMachine's default MY store, read-write; it is disposed once the
        /// action returns.
        /// </summary>
        private static void NoRepositorioDaMaquina(Action<X509Store> acao)
        {
            using (var store = new X509Store(StoreLocation.LocalMachine))
            {
                store.Open(OpenFlags.ReadWrite);
                acao(store);
            }
        }

        /// <summary>
        /// Under IIS the record names the site and application that Preparar puts in the IIS file;
        /// for a Windows service both are empty.
        /// </summary>
        private static void Gravar(TipoDeServicoDoeSocial tipo)
        {
            bool iis = tipo == TipoDeServicoDoeSocial.ServicoDoIIS;
            new Arquivista { TipoDeServico = tipo, NomeDoSite = iis ? Site : "", NomeDaAplicacao = iis ? "ServicoeSocial" : "" }.SalvarConfiguracoes();
        }

        /// <summary>
        /// The target folder and the file holding the connection for that kind of service. For IIS,
        /// the stand-in's file gets the site with the application, in the Portal RH's folder, and the
        /// build's package is copied to where the program looks for it.
        /// </summary>
        private string Preparar(TipoDeServicoDoeSocial tipo, out string configuracao)
        {
            // Set before the early return, so a Windows service gets its exe.config as the
            // connection file.
            configuracao = "ServicoeSocialWindows.exe.config";
            if (tipo != TipoDeServicoDoeSocial.ServicoDoIIS)
                return Destino;
            configuracao = "web.config";
            string aplicacao = Path.Combine(Ambiente.Pasta, "PortalRH", "ServicoeSocial");
            Directory.CreateDirectory(aplicacao);
            // pastas is Pasta/PortalRH and the applications are "" and ServicoeSocial.
            // Path.Combine(pastas, "") returns pastas, so the root maps to Pasta/PortalRH and
            // ServicoeSocial maps to Pasta/PortalRH/ServicoeSocial.
            Ambiente.Iis(Site, "eSocial", Path.GetDirectoryName(aplicacao), "", "ServicoeSocial");
            // The build output is found by swapping the tests/Programas segment of this base
            // directory for SRHeSocial, keeping the rest of the path.
            string construido = AppDomain.CurrentDomain.BaseDirectory.Replace("tests/Programas", "SRHeSocial") + "/ServicoeSocialWeb";
            // cp -r creates the destination as a copy only while it does not exist, which Dispose
            // ensures; WaitForExit makes the copy finish before the program starts.
            Process.Start("cp", "-r " + construido + " " + Ambiente.Pacote("ServicoeSocialWeb")).WaitForExit();
            return aplicacao;
        }

        /// <summary>
        /// The web package is the real build, so only its DLL's presence is checked. The Windows
        /// package is the small one written here, so its text is compared.
        /// </summary>
        private static void PacoteCopiado(TipoDeServicoDoeSocial tipo, string destino)
        {
            if (tipo == TipoDeServicoDoeSocial.ServicoDoIIS)
                Assert.True(File.Exists(Path.Combine(destino, "bin/ServicoeSocialWeb.dll")));
            else
                Assert.Equal("versão 2", File.ReadAllText(Path.Combine(Destino, "ServicoeSocialWindows.exe")));
        }

        [Theory]
        [InlineData(TipoDeServicoDoeSocial.ServicoDoWindows)]
        [InlineData(TipoDeServicoDoeSocial.ServicoDoIIS)]
        public void InstalaComoServicoDoWindowsOuNoIIS(TipoDeServicoDoeSocial tipo)
        {
            string configuracao;
            string destino = Preparar(tipo, out configuracao);
            // The machine's store also holds an elliptic-curve certificate, which the certificate step leaves out.
            NoRepositorioDaMaquina(store => store.Add(CurvaEliptica));
            var tela = new Tela(Program.Main, "/Instala");
            var form = tela.Janela<FormSRHeSocial>();
            // A Windows service needs no choice here; IIS needs the radio button and the site and
            // application from the IIS file.
            if (tipo == TipoDeServicoDoeSocial.ServicoDoIIS)
                tela.Executar(form, () =>
                {
                    tela.Controle<RadioButton>(form, "rbtServicoIIS").Checked = true;
                    tela.Controle<ComboBox>(form, "cmbSelecaoSites").SelectedItem = Site;
                    tela.Controle<ComboBox>(form, "cmbSelecaoServicoeSocial").SelectedItem = "ServicoeSocial";
                });
            tela.Clicar(form, "btnIniciar");
            tela.Executar(form, () =>
            {
                // However index 1 builds the connection, it must contain "Data Source=srv-rh" in
                // the file named by Preparar.
                tela.Controle<ComboBox>(form, "cmbConexaoTipoBanco").SelectedIndex = 1;
                tela.Controle<TextBox>(form, "txtConexaoServidor").Text = "srv-rh";
                tela.Controle<TextBox>(form, "txtConexaoBanco").Text = "RH";
                tela.Controle<TextBox>(form, "txtConexaoUsuario").Text = "sa";
                tela.Controle<TextBox>(form, "txtConexaoSenha").Text = "segredo";
            });
            tela.Clicar(form, "btnProximo");
            // Index 1 of cmbAmbiente is what leads to IdentificacaoDoAmbiente "2" being checked
            // below.
            tela.Executar(form, () => tela.Controle<Preferencias>(form, "ctlPreferencias").cmbAmbiente.SelectedIndex = 1);
            tela.Clicar(form, "btnProximo");
            tela.Executar(form, () => tela.Controle<CheckBox>(form, "chkMostrarLog").Checked = false);
            tela.Clicar(form, "btnConcluido");
            tela.Terminar();

            Assert.Empty(tela.Mensagens);
            PacoteCopiado(tipo, destino);
            Assert.Contains("Data Source=srv-rh", File.ReadAllText(Path.Combine(destino, configuracao)));
            // The preferences are written to the target folder for both service kinds.
            var preferencias = XDocument.Load(Path.Combine(destino, "userSettings.config")).Root;
            Assert.Equal("2", preferencias.Element("IdentificacaoDoAmbiente").Value);
            // GerarLogs and DiretorioDeLogs were never set by the test, so these are the values
            // the preferences page leaves by default.
            Assert.Equal("true", preferencias.Element("GerarLogs").Value);
            Assert.Contains("Logs", preferencias.Element("DiretorioDeLogs").Value);
            var arquivista = new Arquivista();
            Assert.True(arquivista.AbrirConfiguracoes());
            // The record saved by the install holds the service kind the theory ran with.
            Assert.Equal(tipo, arquivista.TipoDeServico);
        }

        [Theory]
        [InlineData(TipoDeServicoDoeSocial.ServicoDoWindows)]
        [InlineData(TipoDeServicoDoeSocial.ServicoDoIIS)]
        public void AtualizaOPacoteEMantemOsArquivosInsubstituiveis(TipoDeServicoDoeSocial tipo)
        {
            string configuracao;
            string destino = Preparar(tipo, out configuracao);
            // The record has to exist before /Atualiza starts, or the program cannot tell which
            // target to update.
            Gravar(tipo);
            // Written to /Alledor for both kinds: for a Windows service the update must replace
            // this "versão 1".
            Ambiente.Criar(Destino, "ServicoeSocialWindows.exe", "versão 1");
            // The installed preferences and a connection to srv-rh, both of which the update must
            // keep.
            Ambiente.Criar(destino, "userSettings.config", "preferências gravadas", configuracao, ConfigDoServico.Replace("connectionString=\"\"", "connectionString=\"Data Source=srv-rh\""));
            // The package carries its own userSettings.config, so finding "preferências gravadas"
            // afterwards shows the installed file was not overwritten.
            Ambiente.Criar(Pacote, "userSettings.config", "preferências do pacote");
            // Under the Portal RH, an update merges authentication.config; this one's forms has no timeout.
            if (tipo == TipoDeServicoDoeSocial.ServicoDoIIS)
            {
                // Neither file holds the loginUrl asserted at the end, so that value must come
                // from the program's merge.
                Ambiente.Criar(Ambiente.Pacote("ServicoeSocialWeb"), "authentication.config", "<authentication><forms /></authentication>");
                Ambiente.Criar(destino, "authentication.config", "<authentication><forms loginUrl=\"Entrar\" /></authentication>");
            }

            var tela = new Tela(Program.Main, "/Atualiza");
            var form = tela.Janela<FormSRHeSocial>();
            tela.Clicar(form, "btnIniciar");
            tela.Executar(form, () => tela.Controle<CheckBox>(form, "chkMostrarLog").Checked = false);
            tela.Clicar(form, "btnConcluido");
            tela.Terminar();

            Assert.Empty(tela.Mensagens);
            PacoteCopiado(tipo, destino);
            // The installed preferences survive, even though the package had a different file with
            // the same name.
            Assert.Equal("preferências gravadas", File.ReadAllText(Path.Combine(destino, "userSettings.config")));
            Assert.Contains("Data Source=srv-rh", File.ReadAllText(Path.Combine(destino, configuracao)));
            if (tipo == TipoDeServicoDoeSocial.ServicoDoIIS)
                Assert.Equal("~/Account/Login", (string)XDocument.Load(Path.Combine(destino, "authentication.config")).Root.Element("forms").Attribute("loginUrl"));
        }

        [Fact]
        public void ConfiguraMostraAConexaoESalvaAsPreferencias()
        {
            Gravar(TipoDeServicoDoeSocial.ServicoDoWindows);
            Ambiente.Criar(Destino, "ServicoeSocialWindows.exe.config", ConfigDoServico.Replace("connectionString=\"\"", "connectionString=\"Data Source=srv-rh;Initial Catalog=RH;User ID=sa;Password=segredo\"").Replace("FirebirdSql.Data.FirebirdClient", "System.Data.SqlClient"),
                "userSettings.config", "<UserSettings><IdentificacaoDoAmbiente>2</IdentificacaoDoAmbiente><IntervaloDeMonitoracaoDeEventosEmSegundos>60</IntervaloDeMonitoracaoDeEventosEmSegundos><GerarLogs>true</GerarLogs><DiretorioDeLogs>/tmp</DiretorioDeLogs></UserSettings>");

            // /Configura reads the record saved by Gravar, so it shows the Windows-service
            // configuration in /Alledor.
            var tela = new Tela(Program.Main, "/Configura");
            var form = tela.Janela<FormCfgSRHeSocial>();
            // The server is parsed from the SqlClient connection string written above, before any
            // change.
            Assert.Equal("srv-rh", tela.Controle<TextBox>(form, "txtConexaoServidor").Text);
            tela.Executar(form, () =>
            {
                tela.Controle<TabControl>(form, "tbcConfiguracoes").SelectedTab = tela.Controle<TabPage>(form, "tabPreferencias");
                // 300 must be within the NumericUpDown's range, or setting Value throws and the
                // test fails.
                tela.Controle<Preferencias>(form, "ctlPreferencias").nudIntervalo.Value = 300;
            });
            tela.Clicar(form, "btnSalvarPreferencias");
            tela.Executar(form, form.Close);
            tela.Terminar();

            Assert.Equal(new[] { "Concluído." }, tela.Mensagens);
            var preferencias = XDocument.Load(Path.Combine(Destino, "userSettings.config")).Root;
            // The interval goes from 60 to 300 while IdentificacaoDoAmbiente keeps its "2", so
            // saving rewrites only what was edited.
            Assert.Equal("300", preferencias.Element("IntervaloDeMonitoracaoDeEventosEmSegundos").Value);
            Assert.Equal("2", preferencias.Element("IdentificacaoDoAmbiente").Value);
        }

        [Fact]
        public void ConfiguraSemInstalacaoGravadaMostraAFalha()
        {
            // Without Gravar there is no record, so the run yields one message and no form.
            var tela = new Tela(Program.Main, "/Configura");
            tela.Terminar();

            Assert.Equal(new[] { "É necessário realizar uma instalação com o Instalador do Serviço do eSocial da Empresa Exemplo antes de utilizar o Configurador." }, tela.Mensagens);
        }

        [Fact]
        public void AjudaListaOsModos()
        {
            var tela = new Tela(Program.Main, "/?");
            tela.Terminar();

            // The three modes come as one message, joined with Environment.NewLine.
            Assert.Equal(new[] { "/Instala Inicia em modo Instalacao." + Environment.NewLine + "/Configura Inicia em modo de Configuração." + Environment.NewLine + "/Atualiza Inicia em modo de Atualização." }, tela.Mensagens);
        }

        /// <summary>
        /// Each cleanup step is wrapped on its own, so a missing folder or certificate does not
        /// stop the later steps.
        /// </summary>
        public void Dispose()
        {
            try { Directory.Delete(Destino, true); } catch { }
            try { Directory.Delete(Pacote, true); } catch { }
            try { Directory.Delete(Ambiente.Pacote("ServicoeSocialWeb"), true); } catch { }
            try { Directory.Delete(Path.Combine(Ambiente.Pasta, "PortalRH"), true); } catch { }
            try { NoRepositorioDaMaquina(store => store.Remove(CurvaEliptica)); } catch { }
        }
    }
}
