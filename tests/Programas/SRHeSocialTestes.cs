using System;
using System.IO;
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
    /// here; the package is a small ServicoeSocialWindows folder beside the tests.
    /// </summary>
    [Collection("Programas")]
    public class SRHeSocialTestes : IDisposable
    {
        private const string Destino = "/Alledor";
        private const string ConfigDoServico = "<configuration><connectionStrings><add name=\"Alledor\" connectionString=\"\" providerName=\"FirebirdSql.Data.FirebirdClient\" /></connectionStrings></configuration>";
        private readonly Ambiente Ambiente;
        private readonly string Pacote;

        public SRHeSocialTestes(Ambiente ambiente)
        {
            Ambiente = ambiente;
            Ambiente.Configurar("Alledor", "Insub-1", "ServicoeSocialWindows.exe.config", "Insub-2", "userSettings.config");
            Pacote = Ambiente.Pacote("ServicoeSocialWindows");
            Ambiente.Criar(Pacote, "ServicoeSocialWindows.exe", "versão 2", "ServicoeSocialWindows.exe.config", ConfigDoServico);
        }

        private static void Gravar(TipoDeServicoDoeSocial tipo)
        {
            new Arquivista { TipoDeServico = tipo, NomeDoSite = "", NomeDaAplicacao = "" }.SalvarConfiguracoes();
        }

        [Fact]
        public void InstalaComoServicoDoWindows()
        {
            var tela = new Tela(Program.Main, "/Instala");
            var form = tela.Janela<FormSRHeSocial>();
            tela.Clicar(form, "btnIniciar");
            tela.Executar(form, () =>
            {
                tela.Controle<ComboBox>(form, "cmbConexaoTipoBanco").SelectedIndex = 1;
                tela.Controle<TextBox>(form, "txtConexaoServidor").Text = "srv-rh";
                tela.Controle<TextBox>(form, "txtConexaoBanco").Text = "RH";
                tela.Controle<TextBox>(form, "txtConexaoUsuario").Text = "sa";
                tela.Controle<TextBox>(form, "txtConexaoSenha").Text = "segredo";
            });
            tela.Clicar(form, "btnProximo");
            tela.Executar(form, () => tela.Controle<Preferencias>(form, "ctlPreferencias").cmbAmbiente.SelectedIndex = 1);
            tela.Clicar(form, "btnProximo");
            tela.Executar(form, () => tela.Controle<CheckBox>(form, "chkMostrarLog").Checked = false);
            tela.Clicar(form, "btnConcluido");
            tela.Terminar();

            Assert.Empty(tela.Mensagens);
            Assert.Equal("versão 2", File.ReadAllText(Path.Combine(Destino, "ServicoeSocialWindows.exe")));
            Assert.Contains("srv-rh", File.ReadAllText(Path.Combine(Destino, "ServicoeSocialWindows.exe.config")));
            var preferencias = XDocument.Load(Path.Combine(Destino, "userSettings.config")).Root;
            Assert.Equal("2", preferencias.Element("IdentificacaoDoAmbiente").Value);
            Assert.Equal("true", preferencias.Element("GerarLogs").Value);
            Assert.Contains("Logs", preferencias.Element("DiretorioDeLogs").Value);
            var arquivista = new Arquivista();
            Assert.True(arquivista.AbrirConfiguracoes());
            Assert.Equal(TipoDeServicoDoeSocial.ServicoDoWindows, arquivista.TipoDeServico);
        }

        [Fact]
        public void AtualizaOPacoteEMantemOsArquivosInsubstituiveis()
        {
            Gravar(TipoDeServicoDoeSocial.ServicoDoWindows);
            Ambiente.Criar(Destino, "ServicoeSocialWindows.exe", "versão 1", "userSettings.config", "preferências gravadas");
            Ambiente.Criar(Pacote, "userSettings.config", "preferências do pacote");

            var tela = new Tela(Program.Main, "/Atualiza");
            var form = tela.Janela<FormSRHeSocial>();
            tela.Clicar(form, "btnIniciar");
            tela.Executar(form, () => tela.Controle<CheckBox>(form, "chkMostrarLog").Checked = false);
            tela.Clicar(form, "btnConcluido");
            tela.Terminar();

            Assert.Empty(tela.Mensagens);
            Assert.Equal("versão 2", File.ReadAllText(Path.Combine(Destino, "ServicoeSocialWindows.exe")));
            Assert.Equal("preferências gravadas", File.ReadAllText(Path.Combine(Destino, "userSettings.config")));
        }

        [Fact]
        public void ConfiguraMostraAConexaoESalvaAsPreferencias()
        {
            Gravar(TipoDeServicoDoeSocial.ServicoDoWindows);
            Ambiente.Criar(Destino, "ServicoeSocialWindows.exe.config", ConfigDoServico.Replace("connectionString=\"\"", "connectionString=\"Data Source=srv-rh;Initial Catalog=RH;User ID=sa;Password=segredo\"").Replace("FirebirdSql.Data.FirebirdClient", "System.Data.SqlClient"),
                "userSettings.config", "<UserSettings><IdentificacaoDoAmbiente>2</IdentificacaoDoAmbiente><IntervaloDeMonitoracaoDeEventosEmSegundos>60</IntervaloDeMonitoracaoDeEventosEmSegundos><GerarLogs>true</GerarLogs><DiretorioDeLogs>/tmp</DiretorioDeLogs></UserSettings>");

            var tela = new Tela(Program.Main, "/Configura");
            var form = tela.Janela<FormCfgSRHeSocial>();
            Assert.Equal("srv-rh", tela.Controle<TextBox>(form, "txtConexaoServidor").Text);
            tela.Executar(form, () =>
            {
                tela.Controle<TabControl>(form, "tbcConfiguracoes").SelectedTab = tela.Controle<TabPage>(form, "tabPreferencias");
                tela.Controle<Preferencias>(form, "ctlPreferencias").nudIntervalo.Value = 300;
            });
            tela.Clicar(form, "btnSalvarPreferencias");
            tela.Executar(form, form.Close);
            tela.Terminar();

            Assert.Equal(new[] { "Concluído." }, tela.Mensagens);
            var preferencias = XDocument.Load(Path.Combine(Destino, "userSettings.config")).Root;
            Assert.Equal("300", preferencias.Element("IntervaloDeMonitoracaoDeEventosEmSegundos").Value);
            Assert.Equal("2", preferencias.Element("IdentificacaoDoAmbiente").Value);
        }

        [Fact]
        public void ConfiguraSemInstalacaoGravadaMostraAFalha()
        {
            var tela = new Tela(Program.Main, "/Configura");
            tela.Terminar();

            Assert.Equal(new[] { "É necessário realizar uma instalação com o Instalador do Serviço do eSocial da Empresa Exemplo antes de utilizar o Configurador." }, tela.Mensagens);
        }

        [Fact]
        public void AjudaListaOsModos()
        {
            var tela = new Tela(Program.Main, "/?");
            tela.Terminar();

            Assert.Equal(new[] { "/Instala Inicia em modo Instalacao." + Environment.NewLine + "/Configura Inicia em modo de Configuração." + Environment.NewLine + "/Atualiza Inicia em modo de Atualização." }, tela.Mensagens);
        }

        public void Dispose()
        {
            try { Directory.Delete(Destino, true); } catch { }
            try { Directory.Delete(Pacote, true); } catch { }
        }
    }
}
