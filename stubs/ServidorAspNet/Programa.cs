// Stand-in for xsp4, Mono's ASP.NET web server: Debian's mono-xsp4 4.2 does not start on Mono 6.8 (its server code
// refers to Mono.Security.Protocol.Tls types that Mono 6 no longer has). It hosts one ASP.NET application, the site
// root at "/", through System.Web.Hosting, and answers HTTP on address:port until SIGINT or SIGTERM, when it unloads
// the application's domain, so ASP.NET ends the application (Application_End).
// Start: mono ServidorAspNet.exe --root <site dir> [--address 127.0.0.1] [--port 8080] [--nonstop]
//        (--nonstop is taken as xsp4 takes it: this server never stops on a key, only on a signal)
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using Mono.Unix;
using Mono.Unix.Native;

namespace ServidorAspNet
{
    public static class Programa
    {
        public static void Main(string[] args)
        {
            string raiz = ".", endereco = "127.0.0.1", porta = "8080";
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--root") raiz = args[++i];
                else if (args[i] == "--address") endereco = args[++i];
                else if (args[i] == "--port") porta = args[++i];
            }
            raiz = Path.GetFullPath(raiz);

            // ASP.NET loads the host type in the application's domain from the site's bin/, so this assembly goes there.
            string local = typeof(Programa).Assembly.Location;
            File.Copy(local, Path.Combine(raiz, "bin", Path.GetFileName(local)), true);
            var aplicacao = (Aplicacao)ApplicationHost.CreateApplicationHost(typeof(Aplicacao), "/", raiz);

            var escuta = new HttpListener();
            escuta.Prefixes.Add("http://" + endereco + ":" + porta + "/");
            escuta.Start();
            Console.WriteLine("Escutando em http://" + endereco + ":" + porta + "/ (" + raiz + ")");
            new Thread(() =>
            {
                UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) });
                escuta.Stop();
            }) { IsBackground = true }.Start();

            while (true)
            {
                HttpListenerContext contexto;
                try
                {
                    contexto = escuta.GetContext();
                }
                catch (Exception) when (!escuta.IsListening)
                {
                    break;
                }
                int situacao;
                byte[] corpo = Encoding.UTF8.GetBytes(aplicacao.Atender(contexto.Request.Url.AbsolutePath.TrimStart('/'), contexto.Request.Url.Query.TrimStart('?'), out situacao));
                Console.WriteLine("{0:HH:mm:ss} {1} {2}", DateTime.Now, contexto.Request.Url.AbsolutePath, situacao);
                contexto.Response.StatusCode = situacao;
                contexto.Response.ContentLength64 = corpo.Length;
                contexto.Response.OutputStream.Write(corpo, 0, corpo.Length);
                contexto.Response.Close();
            }

            aplicacao.Encerrar();
        }
    }

    /// <summary> The host in the application's domain: runs each request through HttpRuntime. </summary>
    public class Aplicacao : MarshalByRefObject
    {
        /// <summary> Ends the application as ASP.NET does when its host stops (Application_End), and unloads its domain. </summary>
        public void Encerrar()
        {
            var descarregado = new ManualResetEvent(false);
            AppDomain.CurrentDomain.DomainUnload += (o, e) => descarregado.Set();
            HostingEnvironment.InitiateShutdown();
            descarregado.WaitOne(TimeSpan.FromSeconds(30));
        }

        public string Atender(string pagina, string consulta, out int situacao)
        {
            var saida = new StringWriter();
            var pedido = new Pedido(pagina, consulta, saida);
            HttpRuntime.ProcessRequest(pedido);
            pedido.Fim.WaitOne();
            situacao = pedido.Situacao;
            return saida.ToString();
        }

        public override object InitializeLifetimeService() => null;

        private class Pedido : SimpleWorkerRequest
        {
            public readonly ManualResetEvent Fim = new ManualResetEvent(false);
            public int Situacao = 200;

            public Pedido(string pagina, string consulta, TextWriter saida) : base(pagina, consulta, saida)
            {
            }

            public override void SendStatus(int statusCode, string statusDescription) => Situacao = statusCode;

            public override void EndOfRequest() => Fim.Set();
        }
    }
}
