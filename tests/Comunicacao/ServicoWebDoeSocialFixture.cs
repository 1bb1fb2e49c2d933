/*
 * Prepares everything the transmission tests share. It reserves a free loopback port and redirects
 * the client endpoints to that port inside a separate AppDomain. It then writes the settings
 * files, creates a certificate with openssl, and starts ServicoWebDoeSocial.exe under mono,
 * waiting for its first output line. Transmissao builds a TransmissaoNoCliente inside that domain,
 * and that object forwards calls to a ServicoDeTransmissao configured for the requested
 * environment. CertificadoDeTeste supplies a certificate and its key wherever an
 * IServicoDeCertificadoDigital is required. Dispose stops the process and unloads the domain.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dominio.Base.Assinatura.Servicos;
using Dominio.Base.Configuracoes;
using Dominio.Base.Xml.Servicos;
using ServicoDeComunicacao;

namespace Testes.Comunicacao
{
    /// <summary>
    /// Starts the eSocial stand-in (stubs/ServicoWebDoeSocial) on a free port, points the client endpoints of
    /// ServicoDeComunicacao/system.serviceModel.config at it, writes the start's userSettings/appSettings.config
    /// and makes a test certificate with openssl (kept in memory only).
    /// </summary>
    public class ServicoWebDoeSocialFixture : IDisposable
    {
        private readonly Process _servico;
        private readonly AppDomain _dominio;

        public X509Certificate2 Certificado { get; }

        public ServicoWebDoeSocialFixture()
        {
            string pasta = AppDomain.CurrentDomain.BaseDirectory;

            // Port 0 lets the system choose a free port. The listener is stopped right away so
            // that the web service process can bind that port.
            var livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();

            // Mono keeps a domain's configuration once read, so the client runs in a domain of its own whose file has the endpoints.
            string configuracao = Path.Combine(pasta, "Comunicacao.Cliente.config");
            string cliente = File.ReadAllText(Path.Combine(pasta, "system.serviceModel.config")).Replace("127.0.0.1:8089/", "127.0.0.1:" + porta + "/");
            File.WriteAllText(configuracao, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration>" + cliente + "</configuration>");
            // ApplicationBase is the test folder, so the client domain loads the same assemblies.
            _dominio = AppDomain.CreateDomain("Cliente", null, new AppDomainSetup() { ApplicationBase = pasta, ConfigurationFile = configuracao });

            // The environment written to the file is 2. TransmissaoNoCliente.Iniciar sets the
            // environment on its own configuration object for each call.
            Gravar(Path.Combine(pasta, "userSettings.config"), new UserSettings() { IdentificacaoDoAmbiente = 2, IntervaloDeMonitoracaoDeEventosEmSegundos = 10, DiretorioDeLogs = Path.GetTempPath() });
            Gravar(Path.Combine(pasta, "appSettings.config"), new AppSettings() { MinutosParaTimeOutDoServico = 1, TamanhoDoPacoteDeEventos = 50 });

            Certificado = CriarCertificado();

            // The port is the only argument after the executable. Standard output is redirected so
            // that startup can be detected.
            _servico = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(pasta, "ServicoWebDoeSocial.exe") + "\" " + porta)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // ReadLine runs on a task so the wait can time out. Construction fails if no line
            // arrives within 30 seconds, if the stream ends (null), or if the line does not start
            // with Escutando. The exception text holds the line that was read, or "sem resposta"
            // if none was.
            var inicio = Task.Run(() => _servico.StandardOutput.ReadLine());
            if (!inicio.Wait(TimeSpan.FromSeconds(30)) || inicio.Result == null || !inicio.Result.StartsWith("Escutando"))
                throw new InvalidOperationException("O substituto do Web Service do eSocial não iniciou: " + (inicio.IsCompleted ? inicio.Result : "sem resposta"));
            // Keeps reading the rest of standard output in the background, so output the process
            // writes later is consumed.
            Task.Run(() => _servico.StandardOutput.ReadToEnd());
        }

        /// <summary> ServicoDeTransmissao as the starts build it, in the client's domain, for the given IdentificacaoDoAmbiente. </summary>
        public IServicoDeTransmissao Transmissao(sbyte ambiente)
        {
            // TransmissaoNoCliente derives from MarshalByRefObject, so this creates the object in
            // the client domain and returns a proxy. Its calls then run under that domain's
            // configuration file.
            var transmissao = (TransmissaoNoCliente)_dominio.CreateInstanceAndUnwrap(typeof(TransmissaoNoCliente).Assembly.FullName, typeof(TransmissaoNoCliente).FullName);
            // RawData holds the certificate without its private key, so the copy built in the
            // client domain has only the public certificate.
            transmissao.Iniciar(ambiente, Certificado.RawData);
            return transmissao;
        }

        /// <summary>
        /// Serializes the settings object as XML with XmlSerializer, overwriting the file.
        /// </summary>
        private static void Gravar<T>(string arquivo, T configuracao)
        {
            using (var escritor = new StreamWriter(arquivo))
                new XmlSerializer(typeof(T)).Serialize(escritor, configuracao);
        }

        /// <summary>
        /// Runs openssl in a new temporary folder to create a self-signed RSA 2048 certificate
        /// valid for 30 days. It then packs it into a PKCS#12 file with password teste and loads
        /// that file with an exportable key. The folder is deleted whether or not a step throws.
        /// </summary>
        private static X509Certificate2 CriarCertificado()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "comunicacao-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            try
            {
                Executar("req -x509 -newkey rsa:2048 -sha256 -days 30 -nodes -subj /CN=Teste -keyout chave.pem -out certificado.pem", pasta);
                Executar("pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -in certificado.pem -inkey chave.pem -out certificado.pfx -passout pass:teste", pasta);
                return new X509Certificate2(File.ReadAllBytes(Path.Combine(pasta, "certificado.pfx")), "teste", X509KeyStorageFlags.Exportable);
            }
            finally
            {
                Directory.Delete(pasta, true);
            }
        }

        /// <summary>
        /// Standard error is read to the end before WaitForExit. A nonzero exit code throws with
        /// the arguments and the error text.
        /// </summary>
        private static void Executar(string argumentos, string pasta)
        {
            using (var openssl = Process.Start(new ProcessStartInfo("openssl", argumentos) { WorkingDirectory = pasta, UseShellExecute = false, RedirectStandardError = true }))
            {
                string erro = openssl.StandardError.ReadToEnd();
                openssl.WaitForExit();
                if (openssl.ExitCode != 0)
                    throw new InvalidOperationException("openssl " + argumentos + ": " + erro);
            }
        }

        /// <summary>
        /// Kills the process only if it is still running, waits for it to end, and then unloads the
        /// client domain.
        /// </summary>
        public void Dispose()
        {
            if (!_servico.HasExited)
                _servico.Kill();
            _servico.WaitForExit();
            _servico.Dispose();
            AppDomain.Unload(_dominio);
        }
    }

    /// <summary> Forwards to a ServicoDeTransmissao living in the client's domain. </summary>
    public class TransmissaoNoCliente : MarshalByRefObject, IServicoDeTransmissao
    {
        private ServicoDeTransmissao _servicoDeTransmissao;

        /// <summary>
        /// Must be called before Enviar or Consultar, because it creates the service they forward
        /// to.
        /// </summary>
        public void Iniciar(sbyte ambiente, byte[] certificado)
        {
            var configuracao = new ConfiguracaoDaAplicacao();
            configuracao.UserSettings.IdentificacaoDoAmbiente = ambiente;
            _servicoDeTransmissao = new ServicoDeTransmissao(configuracao, new CertificadoDeTeste(new X509Certificate2(certificado)), new ServicoDeXml(), null);
        }

        /// <summary>
        /// Both methods pass XML text in and return the reply text, and strings cross the domain
        /// boundary by value.
        /// </summary>
        public string Enviar(string XmlDoLote) => _servicoDeTransmissao.Enviar(XmlDoLote);

        public string Consultar(string XmlDoLote) => _servicoDeTransmissao.Consultar(XmlDoLote);
    }

    /// <summary> The certificate service of the lot's company: here the fixture's test certificate and its key. </summary>
    public class CertificadoDeTeste : IServicoDeCertificadoDigital
    {
        public CertificadoDeTeste(X509Certificate2 certificado)
        {
            Certificado = certificado;
        }

        public X509Certificate2 Certificado { get; }

        /// <summary>
        /// The private key of the certificate given to the constructor. X509Certificate2 returns
        /// null here when the certificate has no key.
        /// </summary>
        public AsymmetricAlgorithm ProvedorDeServicoDeCriptografia => Certificado.PrivateKey;

        /// <summary>
        /// Refreshing or loading a company's certificate is not supported; both members throw
        /// NotSupportedException.
        /// </summary>
        public void Atualizar() => throw new NotSupportedException();

        public bool Carregar(string Empresa) => throw new NotSupportedException();
    }
}
