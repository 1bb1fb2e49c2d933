// Stand-in for the eSocial web service (WsEnviarLoteEventos.svc and WsConsultarLoteEventos.svc of produção and produção restrita):
// a SOAP 1.1 server on 127.0.0.1 that answers EnviarLoteEventos and ConsultarLoteEventos from what it receives.
// The first path segment gives the environment: /producao/... (tpAmb 1) or /producaorestrita/... (tpAmb 2).
// Start: mono ServicoWebDoeSocial.exe [porta]   (without an argument the port is appSettings "Porta" of ServicoWebDoeSocial.exe.config)
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace ServicoWebDoeSocial
{
    public static class Programa
    {
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        public static void Main(string[] args)
        {
            string porta = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Porta"];
            var lotes = new ServicoDeLotes();
            var escuta = new HttpListener();
            // Plain HTTP on the loopback address, with no client certificate asked for, unlike the
            // eSocial service, which is reached over HTTPS and requires the employer's digital
            // certificate.
            escuta.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            escuta.Start();
            Console.WriteLine("Escutando em http://127.0.0.1:" + porta + "/");

            while (true)
                Atender(escuta.GetContext(), lotes);
        }

        private static void Atender(HttpListenerContext contexto, ServicoDeLotes lotes)
        {
            int situacao = 200;
            string resposta;
            try
            {
                string[] caminho = contexto.Request.Url.AbsolutePath.Trim('/').Split('/');
                int tpAmb = caminho[0] == "producao" ? 1 : caminho[0] == "producaorestrita" ? 2 : 0;
                if (tpAmb == 0)
                    throw new InvalidOperationException("Endereço desconhecido: " + contexto.Request.Url.AbsolutePath);

                var envelope = new XmlDocument() { PreserveWhitespace = true, XmlResolver = null };
                envelope.Load(contexto.Request.InputStream);
                XmlElement corpo = Filho(Filho(envelope.DocumentElement, "Body", Soap), null, null);
                if (corpo == null)
                    throw new InvalidOperationException("Mensagem SOAP 1.1 sem operação.");

                string retorno;
                if (corpo.LocalName == "EnviarLoteEventos" && corpo.NamespaceURI == ServicoDeLotes.ServicoDeEnvio)
                    retorno = lotes.Enviar(Filho(Filho(corpo, "loteEventos", ServicoDeLotes.ServicoDeEnvio), null, null), tpAmb);
                else if (corpo.LocalName == "ConsultarLoteEventos" && corpo.NamespaceURI == ServicoDeLotes.ServicoDeConsulta)
                    retorno = lotes.Consultar(Filho(Filho(corpo, "consulta", ServicoDeLotes.ServicoDeConsulta), null, null), tpAmb);
                else
                    throw new InvalidOperationException("Operação desconhecida: {" + corpo.NamespaceURI + "}" + corpo.LocalName);

                resposta = "<s:Envelope xmlns:s=\"" + Soap + "\"><s:Body><" + corpo.LocalName + "Response xmlns=\"" + corpo.NamespaceURI + "\"><"
                         + corpo.LocalName + "Result>" + retorno + "</" + corpo.LocalName + "Result></" + corpo.LocalName + "Response></s:Body></s:Envelope>";
            }
            catch (Exception ex)
            {
                situacao = 500;
                resposta = "<s:Envelope xmlns:s=\"" + Soap + "\"><s:Body><s:Fault><faultcode>s:Client</faultcode><faultstring>"
                         + SecurityElement.Escape(ex.Message) + "</faultstring></s:Fault></s:Body></s:Envelope>";
            }

            Console.WriteLine("{0:HH:mm:ss} {1} {2}", DateTime.Now, contexto.Request.Url.AbsolutePath, situacao);
            byte[] bytes = Encoding.UTF8.GetBytes(resposta);
            contexto.Response.StatusCode = situacao;
            contexto.Response.ContentType = "text/xml; charset=utf-8";
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }

        /// <summary> First child element with the given name and namespace (any element when the name is null). </summary>
        internal static XmlElement Filho(XmlElement pai, string nome, string espaco)
        {
            if (pai == null)
                return null;
            foreach (XmlNode no in pai.ChildNodes)
                if (no is XmlElement && (nome == null || (no.LocalName == nome && no.NamespaceURI == espaco)))
                    return (XmlElement)no;
            return null;
        }
    }
}
