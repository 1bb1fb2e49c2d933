/*
 * The installers' log (SRHeSocial and SRHWeb): one HTML page per run at the full path given to the
 * constructor, one table row per entry with the time, in the colour of its kind (ok, aviso, erro).
 * Iniciar creates the file and writes the head of the page, Terminar writes its end and closes it,
 * and ArquivoDeLog is the path the tools open in the browser at the end. Entries written while no
 * file is open are dropped.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Alledor.Utils.Base.Utils
{
    public class AgenteDeLogHtml
    {
        private const string MascaraDoLog = "dd/MM/yyyy HH:mm:ss.fff";

        private const string Inicio =
            "<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\" />\n<title>{0}</title>\n<style>\n" +
            "body {{ font-family: Consolas, monospace; font-size: 12px; }}\n" +
            "table {{ border-collapse: collapse; width: 100%; }}\n" +
            "td {{ border-bottom: 1px solid #ddd; padding: 4px; vertical-align: top; }}\n" +
            "td.hora {{ white-space: nowrap; width: 1%; }}\n" +
            "tr.aviso td {{ color: #8a6d00; background: #fff8e1; }}\n" +
            "tr.erro td {{ color: #a00; background: #fdecea; }}\n" +
            "</style>\n</head>\n<body>\n<table>";

        private const string Linha = "<tr class=\"{0}\"><td class=\"hora\">{1}</td><td>{2}</td></tr>";

        private const string Final = "</table>\n</body>\n</html>";

        private StreamWriter Escrivao;

        public AgenteDeLogHtml(string caminhoCompleto)
        {
            ArquivoDeLog = caminhoCompleto;
        }

        public string ArquivoDeLog { get; private set; }

        public void Iniciar()
        {
            Escrivao = new StreamWriter(ArquivoDeLog, false, Encoding.UTF8);
            Escrivao.WriteLine(Inicio, Path.GetFileNameWithoutExtension(ArquivoDeLog));
            Escrivao.Flush();
        }

        public void Terminar()
        {
            if (Escrivao == null)
                return;
            Escrivao.WriteLine(Final);
            Escrivao.Close();
            Escrivao = null;
        }

        public void Escrever(string conteudo)
        {
            EscreverLinha("ok", Html(conteudo));
        }

        public void EscreverComAviso(string conteudo)
        {
            EscreverLinha("aviso", Html(conteudo));
        }

        public void EscreverComErro(string conteudo)
        {
            EscreverLinha("erro", Html(conteudo));
        }

        /// <summary>
        /// The text, then the message and stack trace of the exception and of each inner exception.
        /// </summary>
        public void EscreverComExcecao(string conteudo, Exception e)
        {
            var texto = new StringBuilder(Html(conteudo));
            for (var excecao = e; excecao != null; excecao = excecao.InnerException)
            {
                texto.Append("<br/><br/>Exceção: ").Append(Html(excecao.Message));
                if (!string.IsNullOrEmpty(excecao.StackTrace))
                    texto.Append("<br/>Trajeto da Pilha: ").Append(Html(excecao.StackTrace));
            }
            EscreverLinha("erro", texto.ToString());
        }

        private void EscreverLinha(string tipo, string conteudo)
        {
            if (Escrivao == null)
                return;
            Escrivao.WriteLine(Linha, tipo, DateTime.Now.ToString(MascaraDoLog), conteudo);
            Escrivao.Flush();
        }

        private static string Html(string conteudo)
        {
            return WebUtility.HtmlEncode(conteudo ?? string.Empty).Replace("\n", "<br/>");
        }
    }
}
