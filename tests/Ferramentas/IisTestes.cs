/*
 * Runs GerenciadorDoIIS and GerenciadorServicoInformacao against a per-test copy of an
 * applicationHost file. It checks what they read: sites, applications, paths, pools, framework
 * versions, URLs and server delegation. It also checks what they write: pool settings and
 * per-application authentication. Assertions on written values reload the saved file through
 * Elemento.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Alledor.Utils.Base.Entidades.Enumeradores;
using Alledor.Utils.Gerenciador.Servicos;
using Xunit;

namespace Testes.Ferramentas
{
    // GerenciadorDoIIS (SRHeSocial) and GerenciadorServicoInformacao (SRHWeb) over the IIS stand-in,
    // whose file (a copy of iis.xml per test) is named by ARQUIVO_DO_IIS.
    public class IisTestes
    {
        /// <summary>
        /// Path of this test's own copy. xUnit builds a new instance for each test, so every test
        /// starts from the unmodified iis.xml.
        /// </summary>
        private readonly string Arquivo;

        public IisTestes()
        {
            Arquivo = Path.Combine(Pasta.Nova(), "applicationHost.config");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iis.xml"), Arquivo);
            // The variable is process-wide, so the managers created later in the test read this
            // copy.
            Environment.SetEnvironmentVariable("ARQUIVO_DO_IIS", Arquivo);
        }

        private XElement Elemento(string nome, string atributo, string valor)
        {
            // Loads the file again on each call so it sees what the managers saved. Single fails
            // when the match is missing or repeated.
            return XDocument.Load(Arquivo).Descendants(nome).Single(e => (string)e.Attribute(atributo) == valor);
        }

        [Fact]
        public void SitesEAplicacoesSaoListadosDoArquivoSemARaiz()
        {
            var iis = new GerenciadorDoIIS();
            var portal = new GerenciadorServicoInformacao();

            Assert.Equal(new[] { "Default Web Site", "Intranet" }, iis.Sites());
            Assert.Equal(new[] { "PortalRh", "ServicoeSocialWeb" }, iis.Aplicacoes("Default Web Site"));
            Assert.Equal(new[] { "PortalRh", "ServicoeSocialWeb" }, portal.Aplicacaoes("Default Web Site"));
            Assert.Equal("/srv/www/ServicoeSocialWeb", iis.DirVirtualDaAplicacao("Default Web Site", "ServicoeSocialWeb").PhysicalPath);
            // The default site's root holds a variable, as IIS writes it.
            Environment.SetEnvironmentVariable("SystemDrive", "/srv");
            Assert.Equal("/srv/inetpub", iis.DiretorioFisicoDoSite("Default Web Site").FullName);
            // An application with two virtual directories makes the whole listing fail.
            Assert.Throws<Exception>(() => portal.Aplicacaoes("Intranet"));
        }

        [Fact]
        public void PoolDaAplicacaoESuaVersaoDoFramework()
        {
            var iis = new GerenciadorDoIIS();

            // The application is given here with a leading slash, while Aplicacoes and
            // ObterUrlAplicacao take the bare name.
            Assert.Equal("SRH", iis.PoolDaAplicacao("Default Web Site", "/PortalRh"));
            Assert.Equal(VersaoDotNetFramework.Versao4_0_0_0, iis.VersaoDoFrameworkNoPoolDeAplicacao("SRH"));
            // DefaultAppPool is expected to map to Vs2005, and SRH to Versao4_0_0_0.
            Assert.Equal(VersaoDotNetFramework.Vs2005, new GerenciadorServicoInformacao().VersaoDoFrameworkNoPoolDeAplicacao("DefaultAppPool"));
        }

        [Fact]
        public void UrlDaAplicacaoVemDaLigacaoHttpComONomeDoHostOuDaMaquina()
        {
            var iis = new GerenciadorDoIIS();

            // The URL is formed from the HTTP binding's host name and port, followed by the
            // application name.
            Assert.Equal("http://rh.empresa.local:8080/PortalRh", iis.ObterUrlAplicacao("Default Web Site", "PortalRh"));
            // For Dupla's site, the expected host is the machine name and the port is 80.
            Assert.Equal(string.Format("http://{0}:80/Dupla", Environment.MachineName), new GerenciadorServicoInformacao().ObterUrlAplicacao("Intranet", "Dupla"));
        }

        [Fact]
        public void PoolDoServicoFicaSempreAtivoComoLocalSystemEm32Bits()
        {
            var iis = new GerenciadorDoIIS();

            // All five setters write to the same pool entry. The assertions below read them back
            // from the saved file, and PoolComModo32BitsHabilitado reads the 32-bit flag through
            // the manager.
            iis.HabilitarModo32BitsNoPool("SRH");
            iis.HabilitarStartModeParaAlwaysRunning("SRH");
            iis.AtualizarIdentityParaLocalSystemDoPool("SRH");
            iis.AtualizarIdleTimeOutParaZeroDoPool("SRH");
            iis.HabilitarDisableOverlappedRecycleDoPool("SRH");

            XElement pool = Elemento("add", "name", "SRH");
            Assert.Equal("true", (string)pool.Attribute("enable32BitAppOnWin64"));
            Assert.True(iis.PoolComModo32BitsHabilitado("SRH"));
            // HabilitarStartModeParaAlwaysRunning is expected to set autoStart as well as
            // startMode.
            Assert.Equal("true", (string)pool.Attribute("autoStart"));
            Assert.Equal("AlwaysRunning", (string)pool.Attribute("startMode"));
            Assert.Equal("LocalSystem", (string)pool.Element("processModel").Attribute("identityType"));
            Assert.Equal("00:00:00", (string)pool.Element("processModel").Attribute("idleTimeout"));
            Assert.Equal("true", (string)pool.Element("recycling").Attribute("disallowOverlappingRotation"));
            // An unknown pool name raises Exception instead of being ignored.
            Assert.Throws<Exception>(() => iis.HabilitarModo32BitsNoPool("Inexistente"));
        }

        [Fact]
        public void AutenticacoesDaAplicacaoEDelegacoesDoServidor()
        {
            var portal = new GerenciadorServicoInformacao();

            portal.AutenticacaoBasica(false, "Default Web Site", "PortalRh");
            portal.AutenticacaoForms(true, "Default Web Site", "PortalRh");
            portal.AutenticacaoAnonima(true, "Default Web Site", "PortalRh");

            // Authentication settings are written into a location element whose path joins site
            // and application with a slash.
            XElement local = Elemento("location", "path", "Default Web Site/PortalRh");
            XElement autenticacao = local.Element("system.webServer").Element("security").Element("authentication");
            Assert.Equal("false", (string)autenticacao.Element("basicAuthentication").Attribute("enabled"));
            Assert.Equal("true", (string)autenticacao.Element("anonymousAuthentication").Attribute("enabled"));
            // Forms is written under system.web, while basic and anonymous authentication go under
            // system.webServer security.
            Assert.Equal("Forms", (string)local.Element("system.web").Element("authentication").Attribute("mode"));
            // Delegation comes from server-wide settings and takes no site or application.
            Assert.True(portal.PermiteDelgacaoAutBasica());
            Assert.False(portal.PermiteDelgacaoAutDigest());
        }
    }
}
