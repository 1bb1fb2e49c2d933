/*
 * Checks that GerenciadorDeConfiguracao writes settings into the files the installed applications
 * read, and reads them back unchanged. Each test builds its files in a fresh folder from
 * Pasta.Nova() and calls a save method, then a read method. It then compares the result or the raw
 * file text. Across the tests these files are web.config, an executable's config, the
 * user-settings and auth files, the remote-calculation config and a CSS colour scheme. One test
 * writes into the test host's base directory instead, which is shared by every test run from it.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web.Configuration;
using System.Xml.Serialization;
using Alledor.Utils.Base.Configuracao;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Base.Entidades.Enumeradores;
using Alledor.Utils.Gerenciador.Servicos;
using Dominio.Base.Configuracoes;
using Xunit;
using UserSettings = Alledor.Utils.Base.Entidades.UserSettings;

namespace Testes.Ferramentas
{
    // GerenciadorDeConfiguracao: the configuration files of the installed applications.
    public class ConfiguracaoTestes
    {
        /// <summary>
        /// Writes a web.config whose configuration element wraps the given XML fragment verbatim.
        /// The fragment must therefore be well-formed on its own. Returns the new folder, which is
        /// the path every gerenciador method below expects rather than the file.
        /// </summary>
        private static string WebConfig(string conteudo)
        {
            string pasta = Pasta.Nova();
            File.WriteAllText(Path.Combine(pasta, "web.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>" + conteudo + "</configuration>");
            return pasta;
        }

        [Fact]
        public void ConexaoSalvaNoWebConfigELidaDeVoltaIgual()
        {
            // The unrelated "Outra" entry sits before the target one. That lets the test check
            // that a save rewrites only the named entry and keeps the rest.
            string pasta = WebConfig("<connectionStrings><add name=\"Outra\" connectionString=\"Data Source=x\" providerName=\"System.Data.SqlClient\" />" +
                                     "<add name=\"SRHConnectionString\" connectionString=\"\" providerName=\"\" /></connectionStrings>");
            var gerenciador = new GerenciadorDeConfiguracao("SRHConnectionString");

            // The password mixes ';', '=' and a quote, which have meaning in connection string
            // syntax, so the round trip shows they are escaped and parsed back intact.
            gerenciador.SalvarConnectionStrings(pasta, TipoDoBancoDeDados.SqlServer, @"srv01\RH", "RHPROD", "sa", "se;nh=a'1");
            var sql = gerenciador.BuscarConexao(pasta);
            Assert.Equal(new[] { "SqlServer", @"srv01\RH", "RHPROD", "sa", "se;nh=a'1" }, new[] { sql.TipoBanco.ToString(), sql.Servidor, sql.Banco, sql.Usuario, sql.Senha });

            // The Oracle assertion leaves out Banco. Only the server, user and password are
            // checked after switching provider.
            gerenciador.SalvarConnectionStrings(pasta, TipoDoBancoDeDados.Oracle, "ora01:1521/RH", "ignorado", "rh", "s3nha");
            var oracle = gerenciador.BuscarConexao(pasta);
            Assert.Equal(new[] { "Oracle", "ora01:1521/RH", "rh", "s3nha" }, new[] { oracle.TipoBanco.ToString(), oracle.Servidor, oracle.Usuario, oracle.Senha });
            // After two saves the neighbouring entry is still in the file text.
            Assert.Contains("Data Source=x", File.ReadAllText(Path.Combine(pasta, "web.config")));

            // The entry must already exist: the tools never add one.
            string semEntrada = WebConfig("<connectionStrings />");
            // The failed save must also leave the file untouched; the next line checks that no
            // entry was added.
            Assert.Throws<Exception>(() => gerenciador.SalvarConnectionStrings(semEntrada, TipoDoBancoDeDados.SqlServer, "s", "b", "u", "p"));
            Assert.DoesNotContain("SRHConnectionString", File.ReadAllText(Path.Combine(semEntrada, "web.config")));
        }

        [Fact]
        public void ConexaoDoServicoDoWindowsVaiParaOConfigDoExecutavelComOProviderQueOServicoReconhece()
        {
            string pasta = Pasta.Nova();
            string config = Path.Combine(pasta, new Arquivos().AppConfig);
            File.WriteAllText(config, "<configuration><connectionStrings><add name=\"Alledor\" connectionString=\"\" providerName=\"FirebirdSql.Data.FirebirdClient\" /></connectionStrings></configuration>");
            var gerenciador = new GerenciadorDeConfiguracao("Alledor");

            // Database is null here; Oracle saves in this test never pass one.
            gerenciador.SalvarConnectionStrings(pasta, new Arquivos().AppConfig, TipoDoBancoDeDados.Oracle, "ora01/RH", null, "rh", "s3nha");

            // The file is read with the standard ConfigurationManager rather than the gerenciador.
            // The assertion therefore depends only on the providerName written, which ConexaoUtils
            // must map to Oracle.
            var lida = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = config }, ConfigurationUserLevel.None);
            Assert.Equal(Dominio.Base.TiposComplexos.EnumeradorDeBancoDeDados.Oracle,
                Dados.Base.ConexaoUtils.ObterTipoDeBancoDeDados(lida.ConnectionStrings.ConnectionStrings["Alledor"]));
            Assert.Equal("rh", gerenciador.BuscarConexao(pasta, new Arquivos().AppConfig).Usuario);
            Assert.False(File.Exists(Path.Combine(pasta, "web.config")));
        }

        [Fact]
        public void PreferenciasGravadasPelasFerramentasSaoAsQueOServicoLeEViceVersa()
        {
            // ConfiguracaoDaAplicacao takes no folder, so the tools write into the running
            // AppDomain's base directory. appSettings.config is seeded there first with a packet
            // size of 50 and a timeout of 5 minutes.
            string baseDoServico = AppDomain.CurrentDomain.BaseDirectory;
            using (var escritor = new StreamWriter(Path.Combine(baseDoServico, "appSettings.config")))
                new XmlSerializer(typeof(AppSettings)).Serialize(escritor, new AppSettings { TamanhoDoPacoteDeEventos = 50, MinutosParaTimeOutDoServico = 5 });
            var gerenciador = new GerenciadorDeConfiguracao("Alledor");

            gerenciador.SalvarUserSettings(baseDoServico, new UserSettings { IdentificacaoDoAmbiente = 2, IntervaloDeMonitoracaoDeEventosEmSegundos = 120, GerarLogs = true, DiretorioDeLogs = "/var/log/esocial" });
            // Reads through the service's own configuration class, so the tools' UserSettings type
            // and the service's must agree on the serialized format.
            var servico = new ConfiguracaoDaAplicacao().UserSettings;
            Assert.Equal(2, servico.IdentificacaoDoAmbiente);
            Assert.Equal(120, servico.IntervaloDeMonitoracaoDeEventosEmSegundos);
            Assert.True(servico.GerarLogs);
            Assert.Equal("/var/log/esocial", servico.DiretorioDeLogs);

            // The configurator reads the file the service keeps.
            string instalado = Pasta.Nova();
            using (var escritor = new StreamWriter(Path.Combine(instalado, "userSettings.config")))
                new XmlSerializer(typeof(Dominio.Base.Configuracoes.UserSettings)).Serialize(escritor, new Dominio.Base.Configuracoes.UserSettings { IdentificacaoDoAmbiente = 1, IntervaloDeMonitoracaoDeEventosEmSegundos = 3600, DiretorioDeLogs = "/logs" });
            var lidas = gerenciador.BuscarUserSettings(instalado);
            Assert.Equal(new object[] { 1, 3600, false, "/logs" }, new object[] { lidas.IdentificacaoDoAmbiente, lidas.IntervaloDeMonitoracaoDeEventosEmSegundos, lidas.GerarLogs, lidas.DiretorioDeLogs });
        }

        /// <summary>
        /// Aplicacao and LDAP both map to Forms, Windows maps to Windows, and Solicitacoes maps to
        /// None.
        /// </summary>
        [Theory]
        [InlineData(ModoDeAutenticacao.Aplicacao, AuthenticationMode.Forms)]
        [InlineData(ModoDeAutenticacao.LDAP, AuthenticationMode.Forms)]
        [InlineData(ModoDeAutenticacao.Windows, AuthenticationMode.Windows)]
        [InlineData(ModoDeAutenticacao.Solicitacoes, AuthenticationMode.None)]
        public void ModoEscolhidoNoControleViraOModoDoWebConfig(ModoDeAutenticacao modo, AuthenticationMode esperado)
        {
            // The file starts as Passport, a mode none of the cases produce, so each case proves
            // the value was overwritten.
            string pasta = WebConfig("<system.web><authentication mode=\"Passport\" /></system.web>");
            var gerenciador = new GerenciadorDeConfiguracao("SRHConnectionString");

            gerenciador.SalvarAuthentication(pasta, modo);

            Assert.Equal(esperado, gerenciador.BuscarAuthentication(pasta));
        }

        [Fact]
        public void AuthConfigGuardaOModoLdapComDominioEServidor()
        {
            string pasta = Pasta.Nova();
            var gerenciador = new GerenciadorDeConfiguracao("SRHConnectionString");

            gerenciador.SalvarAuth(pasta, new ConfiguracaoDeAutenticacao { Modo = ModoDeAutenticacao.LDAP, Dominio = "EMPRESA", Endereco = "ldap://dc01" });

            Assert.True(new ConfiguracaoDeAutenticacao { Modo = ModoDeAutenticacao.Ldap, Dominio = "EMPRESA", Endereco = "ldap://dc01" }.Equals(gerenciador.BuscarAuth(pasta)));
            Assert.Throws<Exception>(() => gerenciador.BuscarAuth(Pasta.Nova()));
        }

        [Fact]
        public void AcertoDoPontoSalvoNoSettingsENoConfigDoServidorELidoDeVolta()
        {
            string pasta = Pasta.Nova();
            Directory.CreateDirectory(Path.Combine(pasta, "bin"));
            // The server config lives under the "bin" subfolder of the given folder. It is seeded
            // with port 1 and an unrelated key that must survive the save.
            string servidor = Path.Combine(pasta, "bin", "CalculoFARemoto.config");
            File.WriteAllText(servidor, "<configuration><appSettings><add key=\"CalculoFARemotoPorta\" value=\"1\" /><add key=\"Outra\" value=\"mantida\" /></appSettings></configuration>");
            var gerenciador = new GerenciadorDeConfiguracao("SRHConnectionString");
            var configuracao = new ConfiguracaoDoCalculoFa { TipoDoCalculo = TipoDeCalculoFa.Manual, TipoDeConexao = TipoDeConexaoServCalculo.HTTP, Porta = 8089, IpDoServidor = "127.0.0.1", DiretorioDeLogs = "/logs/fa", TempoLimiteExecConsole = 180 };

            // Client and server settings are separate calls writing separate files. Both must run
            // before the reads below.
            gerenciador.SalvarConfigClienteCalculoFA(pasta, configuracao);
            gerenciador.SalvarConfigServidorCalculoFA(pasta, configuracao);

            var lida = gerenciador.BuscarConfigClienteCalculoFA(pasta);
            Assert.Equal(TipoDeCalculoFa.FA, lida.TipoDoCalculo);
            Assert.Equal(TipoDeConexaoServCalculo.HTTP, lida.TipoDeConexao);
            Assert.Equal(new object[] { 8089, "127.0.0.1", "/logs/fa", 180 }, new object[] { lida.Porta, lida.IpDoServidor, lida.DiretorioDeLogs, lida.TempoLimiteExecConsole });
            // The server file is exposed as a nested object mirroring the XML path
            // configuration/appSettings. Values come back as strings, so port 8089 reads as
            // "8089".
            var noServidor = gerenciador.BuscarConfigServidorCalculoFA(pasta).configuration.appSettings;
            Assert.Equal("8089", noServidor.CalculoFARemotoPorta);
            // Only the port is expected in the server's appSettings; its log-directory key reads
            // back empty.
            Assert.Equal("", noServidor.CalculoFARemotoDirLog);
            Assert.Contains("value=\"mantida\"", File.ReadAllText(servidor));

            // XML comments placed before appSettings and before the add element check that the
            // save finds its key past comment nodes.
            File.WriteAllText(servidor, "<configuration><!-- servidor --><appSettings><!-- porta --><add key=\"CalculoFARemotoPorta\" value=\"1\" /></appSettings></configuration>");
            gerenciador.SalvarConfigServidorCalculoFA(pasta, configuracao);
            Assert.Equal("8089", gerenciador.BuscarConfigServidorCalculoFA(pasta).configuration.appSettings.CalculoFARemotoPorta);
        }

        [Fact]
        public void UrlDasSolicitacoesTerminaNoFluxoEUrlComLocalhostERecusada()
        {
            string pasta = Pasta.Nova();
            var gerenciador = new GerenciadorDeConfiguracao("SRHConnectionString");

            gerenciador.SalvarUrlSolicitacoes("http://rh01:8080/SolicitacoesRh", pasta);

            Assert.Equal("http://rh01:8080/SolicitacoesRh/default.xamlx", gerenciador.BuscarUrlSolicitacoes(pasta));
            gerenciador.SalvarUrlSolicitacoes("http://rh01:8080/SolicitacoesRh/default.xamlx/", pasta);
            Assert.Equal("http://rh01:8080/SolicitacoesRh/default.xamlx/", gerenciador.BuscarUrlSolicitacoes(pasta));
            // "LocalHost" in mixed case is still refused, so the check on the host ignores case.
            Assert.Throws<Exception>(() => gerenciador.SalvarUrlPortal("http://LocalHost/PortalRh", pasta));
        }

        [Fact]
        public void EsquemaDeCoresDoPortalSaiComAsCoresEscolhidas()
        {
            string arquivo = Path.Combine(Pasta.Nova(), "cores.css");
            File.WriteAllText(arquivo, "antigo");

            // The file is overwritten entirely with CSS built from the three colours.
            new GerenciadorDeCores().SalvarEsquemaDeCoresDoPortal(arquivo, new CoresDoPortal { Primaria = "#1F4E79", Secundaria = "#F0A30A", TipoDoMenu = "#333333" });

            string css = File.ReadAllText(arquivo);
            Assert.Contains("#1F4E79", css);
            Assert.Contains("#F0A30A", css);
            Assert.Contains("#333333", css);
            // No "#Cor" placeholder may remain, and the old content must be gone.
            Assert.DoesNotContain("#Cor", css);
            Assert.DoesNotContain("antigo", css);
        }
    }
}
