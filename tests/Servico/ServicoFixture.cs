/*
 * The service as mono-service runs it, over the test database of tests/Comum and the eSocial stand-in
 * (stubs/ServicoWebDoeSocial, started on a free port). Each run is a fresh AppDomain whose configuration file
 * carries the connection string "Alledor" and the client endpoints of ServicoDeComunicacao/system.serviceModel.config
 * pointed at the stand-in (Mono reads a domain's configuration once; ObjectFactory is static per domain).
 * There the Windows service (ServicoeSocialWindows) is created and OnStart/OnStop are called as mono-service calls them.
 * The service's cycles run every 2 seconds; company E1 signs with the test certificate of scripts/certificado.sh.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Threading.Tasks;
using FirebirdSql.Data.FirebirdClient;
using Testes.Comum;

namespace Testes.Servico
{
    public class ServicoFixture : IDisposable
    {
        private readonly Process _servicoWeb;
        private readonly string _configuracao;

        public ServicoFixture()
        {
            AmbienteDeTeste.Preparar(versaoDoServico: "1.2.1");
            string pasta = AppDomain.CurrentDomain.BaseDirectory;
            string userSettings = Path.Combine(pasta, "userSettings.config");
            File.WriteAllText(userSettings, File.ReadAllText(userSettings).Replace(">30</IntervaloDeMonitoracaoDeEventosEmSegundos>", ">2</IntervaloDeMonitoracaoDeEventosEmSegundos>"));

            var livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            _servicoWeb = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(pasta, "ServicoWebDoeSocial.exe") + "\" " + porta)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            var inicio = Task.Run(() => _servicoWeb.StandardOutput.ReadLine());
            if (!inicio.Wait(TimeSpan.FromSeconds(30)) || inicio.Result == null || !inicio.Result.StartsWith("Escutando"))
                throw new InvalidOperationException("O substituto do Web Service do eSocial não iniciou.");
            Task.Run(() => _servicoWeb.StandardOutput.ReadToEnd());

            _configuracao = Path.Combine(pasta, "Servico.Hospedeiro.config");
            File.WriteAllText(_configuracao,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><connectionStrings><add name=\"Alledor\" providerName=\"FirebirdSql.Data.FirebirdClient\" connectionString=\"" +
                SecurityElement.Escape(AmbienteDeTeste.StringDeConexao) + "\" /></connectionStrings>" +
                File.ReadAllText(Path.Combine(pasta, "system.serviceModel.config")).Replace("127.0.0.1:8089/", "127.0.0.1:" + porta + "/") +
                "</configuration>");

            X509Certificate2 certificado;
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadOnly);
                certificado = store.Certificates.Cast<X509Certificate2>()
                    .Where(c => c.Subject.Contains("CN=Empresa de Teste do eSocial") && c.HasPrivateKey && c.NotAfter > DateTime.Now)
                    .OrderByDescending(c => c.NotAfter).FirstOrDefault()
                    ?? throw new InvalidOperationException("Certificado de teste ausente do repositório MY: rode scripts/certificado.sh.");
            }
            AmbienteDeTeste.Executar("INSERT INTO RHEMPRESAS (EMPRESA, TIPOINSCREMPREGADOR, INSCRICAOEMPREGADOR, DATAINICIOESOCIAL) VALUES ('E1', 1, '12345678000199', '2018-01-01')");
            AmbienteDeTeste.Executar("INSERT INTO RHESOCIALINFEMPREGADOR (EMPRESA, INICIOVALIDADE, NATUREZAJURIDICAESOCIAL) VALUES ('E1', '2018-01-01', '2062')");
            AmbienteDeTeste.Executar("INSERT INTO RHESOCIALEMPRESACERTIFICADO (EMPRESA, IMPRESSAODIGITALCERTIFICADO) VALUES ('E1', @p0)", certificado.Thumbprint);
        }

        /// <summary> Starts the Windows service in a domain of its own (OnStart: Configuracao.Configure, then Iniciar). </summary>
        public ServicoEmExecucao Iniciar()
        {
            var dominio = AppDomain.CreateDomain("Servico", null, new AppDomainSetup()
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = _configuracao
            });
            var servico = (ServicoNoDominio)dominio.CreateInstanceAndUnwrap(typeof(ServicoNoDominio).Assembly.FullName, typeof(ServicoNoDominio).FullName);
            var emExecucao = new ServicoEmExecucao(dominio, servico);
            servico.Iniciar();
            return emExecucao;
        }

        public void Dispose()
        {
            if (!_servicoWeb.HasExited)
                _servicoWeb.Kill();
            _servicoWeb.WaitForExit();
            _servicoWeb.Dispose();
        }
    }

    /// <summary> The Windows service of ServicoeSocialWindows in the service's domain, driven as mono-service drives it. </summary>
    public class ServicoNoDominio : MarshalByRefObject
    {
        private ServiceBase _servico;

        public void Iniciar()
        {
            _servico = (ServiceBase)Activator.CreateInstance(Type.GetType("ServicoeSocialWindows.ServicoeSocialWindows, ServicoeSocialWindows", true), true);
            Chamar("OnStart", new object[] { new string[0] });
        }

        public void Parar()
        {
            Chamar("OnStop", null);
            FbConnection.ClearAllPools();
        }

        private void Chamar(string metodo, object[] argumentos)
        {
            _servico.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_servico, argumentos);
        }

        public override object InitializeLifetimeService() => null;
    }
}

namespace Testes.Servico
{
    /// <summary> A started service: Parar (or Dispose) calls OnStop and unloads its domain. </summary>
    public sealed class ServicoEmExecucao : IDisposable
    {
        private AppDomain _dominio;
        private readonly ServicoNoDominio _servico;

        public ServicoEmExecucao(AppDomain dominio, ServicoNoDominio servico)
        {
            _dominio = dominio;
            _servico = servico;
        }

        public void Parar()
        {
            if (_dominio == null)
                return;
            try
            {
                _servico.Parar();
            }
            finally
            {
                AppDomain.Unload(_dominio);
                _dominio = null;
            }
        }

        public void Dispose() => Parar();
    }
}
