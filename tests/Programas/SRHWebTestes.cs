/*
 * Runs SRHWeb's Program.Main in its /Instala, /Atualiza, /Configura and /? modes through Tela,
 * sets the controls of its forms, and then checks the files the program left in the site folders
 * and the installation record. xUnit builds a new instance for each test. The constructor
 * therefore resets the appSettings, writes the IIS file for a root plus three applications, and
 * creates the "versão 2" packages before every test, and Dispose deletes the packages and site
 * folders afterwards. Instalado sets up an earlier installation, with a saved Arquivista record
 * and "versão 1" files, for the tests that need one. The shared Ambiente fixture comes from the
 * "Programas" collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Controles;
using SRHWeb;
using SRHWeb.Configuracao;
using Xunit;

namespace Testes.Programas
{
    /// <summary>
    /// SRHWeb.exe through its Main and forms, on the IIS stand-in (stubs/Microsoft.Web.Administration):
    /// one site whose applications PortalRh, SolicitacoesRh and QuiosqueRh have folders of this run,
    /// and small packages of the portal beside the tests.
    /// </summary>
    [Collection("Programas")]
    public class SRHWebTestes : IDisposable
    {
        /// <summary>
        /// Must match the site name in the IIS file, the item picked in cmbSelecaoSites and the
        /// name Instalado records.
        /// </summary>
        private const string Site = "Site RH";
        /// <summary>
        /// The order matters: Take(2) picks PortalRh and SolicitacoesRh, the two applications
        /// Instalado sets up, and QuiosqueRh is only installed by InstalaComQuiosque.
        /// </summary>
        private static readonly string[] Aplicacoes = { "PortalRh", "SolicitacoesRh", "QuiosqueRh" };
        private readonly Ambiente Ambiente;
        private readonly string Sites;

        public SRHWebTestes(Ambiente ambiente)
        {
            Ambiente = ambiente;
            // Ambiente.Configurar pairs these as key, value, key, value, so the count must stay
            // even. #1F4E79 is what InstalaComQuiosque expects in cores.css and in the record. The
            // Insub keys name web.config and Settings.config, the files the update test expects to
            // keep their installed content.
            Ambiente.Configurar("SRHConnectionString", "CorPrimariaPadrao", "#1F4E79", "CorSecundariaPadrao", "#DDEBF7", "CorMenuPadrao", "#404040",
                "ArquivoCoresPortal", "cores.css", "Map-Pasta-SQL", "\\map\\", "Map-Schema-SQL", "dbo", "Insub-1", "web.config", "Insub-2", "Settings.config");

            Sites = Path.Combine(ambiente.Pasta, "sites");
            // The leading "" becomes the application path "/", so the site has a root plus
            // PortalRh, SolicitacoesRh and QuiosqueRh, each with a physical folder under Sites.
            Ambiente.Iis(Site, "SRH", Sites, new[] { "" }.Concat(Aplicacoes).ToArray());

            // Each site folder starts empty, while the package beside the exe holds a web.config
            // with an empty connection and a bin/Portal.dll reading "versão 2". The tests look for
            // that text in the site folders after the program runs.
            foreach (string aplicacao in Aplicacoes)
            {
                Directory.CreateDirectory(Path.Combine(Sites, aplicacao));
                Ambiente.Criar(Ambiente.Pacote(aplicacao), "web.config", WebConfig(""), "bin/Portal.dll", "versão 2");
            }
            // Created so the program finds this package too; Dispose deletes it with the others.
            Ambiente.Criar(Ambiente.Pacote("SistemaRh"), "SistemaRh.dll", "versão 2");
        }

        /// <summary>
        /// The connection string is put straight into the attribute, so it must not contain a
        /// double quote. smtp.antigo is the SMTP server ConfiguraSalvaOSmtpEmCadaAplicacao expects
        /// to read before changing it.
        /// </summary>
        private static string WebConfig(string conexao)
        {
            return "<configuration><appSettings><add key=\"ArquivoDeErros\" value=\"erros.log\" /><add key=\"DIR-Arquivos\" value=\"Arquivos\" /></appSettings>" +
                   "<connectionStrings><add name=\"SRHConnectionString\" connectionString=\"" + conexao + "\" providerName=\"System.Data.SqlClient\" /></connectionStrings>" +
                   "<system.web><authentication mode=\"Windows\" /></system.web>" +
                   "<system.net><mailSettings><smtp from=\"rh@rh.local\"><network host=\"smtp.antigo\" port=\"25\" userName=\"rh\" password=\"segredo\" /></smtp></mailSettings></system.net></configuration>";
        }

        private string Aplicacao(string nome, string arquivo)
        {
            return Path.Combine(Sites, nome, arquivo);
        }

        /// <summary> A recorded installation of the Portal and Solicitações with their files in place. </summary>
        private void Instalado()
        {
            // Without this saved record, /Atualiza ends with only the failure message checked in
            // AtualizaSemInstalacaoGravadaMostraAFalha. Its colors differ from the appSettings
            // defaults.
            new Arquivista { WebSite = Site, Portal = "PortalRh", Solicitacoes = "SolicitacoesRh", CoresDoPortal = new CoresDoPortal { Primaria = "#000000", Secundaria = "#FFFFFF", TipoDoMenu = "#808080" } }.SalvarConfiguracoes();
            // Only PortalRh and SolicitacoesRh are installed. The "versão 1" DLL lets an update be
            // seen replacing it, and the CalculoFARemoto values are the ones AtualizaOsPacotes...
            // expects to be kept.
            foreach (string aplicacao in Aplicacoes.Take(2))
                Ambiente.Criar(Path.Combine(Sites, aplicacao), "web.config", WebConfig("Data Source=srv-rh;Initial Catalog=RH;User ID=sa;Password=segredo"), "bin/Portal.dll", "versão 1",
                    "auth.config", "<ConfiguracaoDeAutenticacao><Modo>Aplicacao</Modo></ConfiguracaoDeAutenticacao>",
                    "Settings.config", "<Settings><RequererHttps>Sim</RequererHttps><CalculoFARemoto><CalcularRemoto>Sim</CalcularRemoto><IPServidor>127.0.0.1</IPServidor><Porta>9000</Porta><TipoDeConexao>HTTP</TipoDeConexao><GerarArquivosCalculo>Sim</GerarArquivosCalculo></CalculoFARemoto></Settings>");
        }

        [Fact]
        public void InstalaComQuiosque()
        {
            // With /UsaQuiosque the form also takes cmbSelecaoQuiosque, so the kiosk application
            // is installed with the other two.
            var tela = new Tela(Program.Main, "/Instala", "/UsaQuiosque");
            var form = tela.Janela<FormSRHWeb>();
            tela.Executar(form, () =>
            {
                // The items must be among the names in the IIS file written by the constructor,
                // the root excepted.
                tela.Controle<ComboBox>(form, "cmbSelecaoSites").SelectedItem = Site;
                tela.Controle<ComboBox>(form, "cmbSelecaoPortal").SelectedItem = "PortalRh";
                tela.Controle<ComboBox>(form, "cmbSelecaoSolicitacoes").SelectedItem = "SolicitacoesRh";
                tela.Controle<ComboBox>(form, "cmbSelecaoQuiosque").SelectedItem = "QuiosqueRh";
            });
            tela.Clicar(form, "btnIniciar");
            tela.Executar(form, () =>
            {
                // Whatever database type index 1 selects, the resulting web.config must contain
                // "Data Source=srv-rh", which is checked at the end.
                tela.Controle<ComboBox>(form, "cmbConexaoTipoBanco").SelectedIndex = 1;
                tela.Controle<TextBox>(form, "txtConexaoServidor").Text = "srv-rh";
                tela.Controle<TextBox>(form, "txtConexaoBanco").Text = "RH";
                tela.Controle<TextBox>(form, "txtConexaoUsuario").Text = "sa";
                tela.Controle<TextBox>(form, "txtConexaoSenha").Text = "segredo";
            });
            tela.Clicar(form, "btnProximo");
            tela.Executar(form, () =>
            {
                tela.Controle<TextBox>(form, "txtServidorSMTP").Text = "smtp.rh.local";
                tela.Controle<TextBox>(form, "txtPortalSMTP").Text = "587";
                tela.Controle<TextBox>(form, "txtEmailSMTP").Text = "rh@rh.local";
                tela.Controle<TextBox>(form, "txtUsuarioSMTP").Text = "rh";
                tela.Controle<TextBox>(form, "txtSenhaSMTP").Text = "segredo";
            });
            tela.Clicar(form, "btnProximo");
            tela.Executar(form, () =>
            {
                // The combo sits inside the Autenticacao user control, so Find searches it
                // recursively; Single fails the test unless exactly one ComboBox has that name.
                tela.Controle<Autenticacao>(form, "ctlAutPortalQuiosque").Controls.Find("cmbTipoAutenticacao", true).OfType<ComboBox>().Single().SelectedIndex = 0;
                tela.Controle<Autenticacao>(form, "ctlAutSolicitacoes").Controls.Find("cmbTipoAutenticacao", true).OfType<ComboBox>().Single().SelectedIndex = 0;
            });
            // These three clicks advance past the remaining pages without changing them.
            tela.Clicar(form, "btnProximo");
            tela.Clicar(form, "btnProximo");
            tela.Clicar(form, "btnProximo");
            // Cleared before Concluído, as in every install and update test here.
            tela.Executar(form, () => tela.Controle<CheckBox>(form, "chkMostrarLog").Checked = false);
            tela.Clicar(form, "btnConcluido");
            tela.Terminar();

            // A successful run leaves no messages; any message means a step failed.
            Assert.Empty(tela.Mensagens);
            // All three applications, the kiosk included, get the entered connection and SMTP
            // server, and the package's "versão 2" DLL.
            foreach (string aplicacao in Aplicacoes)
            {
                string webConfig = File.ReadAllText(Aplicacao(aplicacao, "web.config"));
                Assert.Contains("Data Source=srv-rh", webConfig);
                Assert.Contains("smtp.rh.local", webConfig);
                Assert.Equal("versão 2", File.ReadAllText(Aplicacao(aplicacao, "bin/Portal.dll")));
            }
            // CorPrimariaPadrao from the appSettings reaches the file named by ArquivoCoresPortal,
            // in the portal's folder only.
            Assert.Contains("#1F4E79", File.ReadAllText(Aplicacao("PortalRh", "cores.css")));
            // A new Arquivista reads the record back from the Arquivador file set in the
            // constructor, which is a new file for each test.
            var arquivista = new Arquivista();
            Assert.True(arquivista.AbrirConfiguracoes());
            Assert.Equal(new[] { Site, "PortalRh", "SolicitacoesRh", "QuiosqueRh", "#1F4E79" },
                new[] { arquivista.WebSite, arquivista.Portal, arquivista.Solicitacoes, arquivista.Quiosque, arquivista.CoresDoPortal.Primaria });
        }

        [Fact]
        public void AtualizaOsPacotesEMantemAsConfiguracoesDoAcertoDoPonto()
        {
            Instalado();

            // No switches or selections are needed: the site and applications come from the record
            // Instalado saved.
            var tela = new Tela(Program.Main, "/Atualiza");
            var form = tela.Janela<FormSRHWeb>();
            tela.Clicar(form, "btnIniciar");
            tela.Executar(form, () => tela.Controle<CheckBox>(form, "chkMostrarLog").Checked = false);
            tela.Clicar(form, "btnConcluido");
            tela.Terminar();

            Assert.Empty(tela.Mensagens);
            // The package's DLL replaces "versão 1", but web.config keeps the installed srv-rh
            // connection instead of the package's empty one.
            Assert.Equal("versão 2", File.ReadAllText(Aplicacao("PortalRh", "bin/Portal.dll")));
            Assert.Contains("srv-rh", File.ReadAllText(Aplicacao("PortalRh", "web.config")));
            var calculo = XDocument.Load(Aplicacao("PortalRh", "Settings.config")).Root.Element("CalculoFARemoto");
            // Every CalculoFARemoto value written by Instalado is still there after the update.
            Assert.Equal(new[] { "Sim", "127.0.0.1", "9000", "HTTP", "Sim" },
                new[] { "CalcularRemoto", "IPServidor", "Porta", "TipoDeConexao", "GerarArquivosCalculo" }.Select(e => calculo.Element(e).Value));
        }

        [Fact]
        public void AtualizaSemInstalacaoGravadaMostraAFalha()
        {
            // Without Instalado there is no record, so the run ends with a single message and no
            // window is used.
            var tela = new Tela(Program.Main, "/Atualiza");
            tela.Terminar();

            Assert.Equal(new[] { "É necessário realizar uma instalação com o Instalador de Recursos Humanos Web da Exemplar Sistemas antes de utilizar o Atualizador." }, tela.Mensagens);
        }

        [Fact]
        public void ConfiguraSalvaOSmtpEmCadaAplicacao()
        {
            Instalado();

            var tela = new Tela(Program.Main, "/Configura");
            var form = tela.Janela<FormCfgSRHWeb>();
            // This value comes from the installed web.config and is checked before anything is
            // changed.
            Assert.Equal("srv-rh", tela.Controle<TextBox>(form, "txtConexaoServidor").Text);
            tela.Executar(form, () =>
            {
                // The SMTP tab is selected before reading and editing its fields, inside Executar
                // like every other control change.
                tela.Controle<TabControl>(form, "tbcConfiguracoes").SelectedTab = tela.Controle<TabPage>(form, "tabSmtp");
                Assert.Equal("smtp.antigo", tela.Controle<TextBox>(form, "txtServidorSMTP").Text);
                tela.Controle<TextBox>(form, "txtServidorSMTP").Text = "smtp.rh.local";
            });
            tela.Clicar(form, "btnSalvarSmtp");
            // Closing the form ends the program, so Terminar can return.
            tela.Executar(form, form.Close);
            tela.Terminar();

            // "Concluído." is the only message expected after saving.
            Assert.Equal(new[] { "Concluído." }, tela.Mensagens);
            // Only the two installed applications are checked, since QuiosqueRh has no web.config
            // from Instalado.
            foreach (string aplicacao in Aplicacoes.Take(2))
                Assert.Contains("smtp.rh.local", File.ReadAllText(Aplicacao(aplicacao, "web.config")));
        }

        [Fact]
        public void AjudaListaOsModos()
        {
            var tela = new Tela(Program.Main, "/?");
            tela.Terminar();

            Assert.Single(tela.Mensagens);
            // The help text is a single message that lists the /Instala /UsaQuiosque combination.
            Assert.Contains("/Instala /UsaQuiosque", tela.Mensagens[0]);
        }

        /// <summary>
        /// Failures are swallowed, so a folder a test never created does not fail the test. The
        /// fixture's temporary folder stays until the fixture itself is disposed.
        /// </summary>
        public void Dispose()
        {
            foreach (string pasta in Aplicacoes.Concat(new[] { "SistemaRh" }))
                try { Directory.Delete(Ambiente.Pacote(pasta), true); } catch { }
            try { Directory.Delete(Sites, true); } catch { }
        }
    }
}
