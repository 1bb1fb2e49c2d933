/*
 * Writes the log as one HTML page per local day, using templates from Recursos.PaginaDeLog and a
 * millisecond timestamp on each line. Every write method does nothing unless GerarLogs is on;
 * otherwise it first calls AtualizarArquivoDeLog, which opens the day's file or, when the day
 * changed, closes the old one and opens a new one. Encerrar writes a summary with the error count
 * and the page end, closes the writer and may fold the file into a zip. Escrivao, ArquivoCorrente
 * and ErrosLogados are shared state, and Diretorio must be set before the first write, since
 * Path.Combine throws on null.
 */
namespace Dominio.Base.Logs {
    using Ionic.Zip;
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;

    public class AgenteDeLogHtml : IAgenteDeLogHtml, IAgenteDeLog {
        /// <summary>
        /// Two-digit day and month, four-digit year, then 24-hour time down to milliseconds.
        /// </summary>
        private const string MascaraDoLog = "dd/MM/yyyy HH:mm:ss.fff";
        /// <summary>
        /// Null until the first AtualizarArquivoDeLog opens a file.
        /// </summary>
        private StreamWriter Escrivao;
        /// <summary>
        /// Errors and exceptions written since the current file was opened; Encerrar puts it back
        /// to zero.
        /// </summary>
        private int ErrosLogados;
        private Configuracoes.ConfiguracaoDaAplicacao _configuracaoDaAplicacao;
        /// <summary>
        /// Empty means no file is open; both Encerrar and AtualizarArquivoDeLog depend on this.
        /// </summary>
        private string ArquivoCorrente = string.Empty;

        public AgenteDeLogHtml(Configuracoes.ConfiguracaoDaAplicacao configuracaoDaAplicacao) {
            this._configuracaoDaAplicacao = configuracaoDaAplicacao;
        }

        public string Diretorio { get; set; }

        /// <summary>
        /// Does nothing when logging is off or no file is open, so a second call in a row is
        /// harmless.
        /// </summary>
        public void Encerrar() {
            if (this._configuracaoDaAplicacao.UserSettings.GerarLogs && this.ArquivoCorrente != string.Empty) {
                // The summary line reuses the plain template, with the error count as its text.
                this.Escrivao.WriteLine(string.Format(Recursos.PaginaDeLog.LinhaOk, DateTime.Now.ToString(MascaraDoLog), $"Concluído com {this.ErrosLogados} erros"));
                this.Escrivao.Flush();
                this.Escrivao.WriteLine(Recursos.PaginaDeLog.Final);
                this.Escrivao.Flush();
                this.Escrivao.Close();
                this.ErrosLogados = 0;
                // After compression the HTML file is deleted, so a later file of the same day
                // starts empty and is appended to the zip entry when it is closed.
                if (this._configuracaoDaAplicacao.AppSettings.ComprimirLogsAntigos) {
                    var nomeCompletoArquivo = Path.Combine(this.Diretorio, this.ArquivoCorrente);
                    this.ComprimirArquivo(nomeCompletoArquivo);
                    File.Delete(nomeCompletoArquivo);
                }
                // Makes the next write reopen a file, since the empty name never equals the day's
                // name.
                this.ArquivoCorrente = string.Empty;
            }

        }

        /// <summary>
        /// Newlines become breaks before the file is checked, then each line is flushed at once so
        /// it is on disk even if the process stops.
        /// </summary>
        public void Escrever(string Conteudo) {
            if (this._configuracaoDaAplicacao.UserSettings.GerarLogs) {
                Conteudo = this.ConverterConteudoParaHtml(Conteudo);
                this.AtualizarArquivoDeLog();
                this.Escrivao.WriteLine(string.Format(Recursos.PaginaDeLog.LinhaOk, DateTime.Now.ToString(MascaraDoLog), Conteudo));
                this.Escrivao.Flush();
            }
        }

        /// <summary>
        /// Content is not converted, so its newlines stay as they are inside the text box template.
        /// </summary>
        public void EscreverComAreaDeTexto(string Conteudo, string Titulo = "") {
            if (this._configuracaoDaAplicacao.UserSettings.GerarLogs) {
                this.AtualizarArquivoDeLog();
                this.Escrivao.WriteLine(string.Format(Recursos.PaginaDeLog.LinhaOkComCaixaDeTexto, DateTime.Now.ToString(MascaraDoLog), Titulo, Conteudo));
                this.Escrivao.Flush();
            }
        }

        public void EscreverComAviso(string Conteudo) {
            if (this._configuracaoDaAplicacao.UserSettings.GerarLogs) {
                Conteudo = this.ConverterConteudoParaHtml(Conteudo);
                this.AtualizarArquivoDeLog();
                this.Escrivao.WriteLine(string.Format(Recursos.PaginaDeLog.LinhaAviso, DateTime.Now.ToString(MascaraDoLog), Conteudo));
                this.Escrivao.Flush();
            }
        }

        public void EscreverComErro(string Conteudo) {
            if (this._configuracaoDaAplicacao.UserSettings.GerarLogs) {
                Conteudo = this.ConverterConteudoParaHtml(Conteudo);
                this.AtualizarArquivoDeLog();
                // Counted after AtualizarArquivoDeLog, because a day change there calls Encerrar,
                // which resets the count; this error then belongs to the new file.
                ++this.ErrosLogados;
                this.Escrivao.WriteLine(string.Format(Recursos.PaginaDeLog.LinhaErro, DateTime.Now.ToString(MascaraDoLog), Conteudo));
                this.Escrivao.Flush();
            }
        }

        public void EscreverComExcecao(string Conteudo, Exception e) {
            if (this._configuracaoDaAplicacao.UserSettings.GerarLogs) {
                this.AtualizarArquivoDeLog();
                // Same order as EscreverComErro, for the same reason.
                ++this.ErrosLogados;
                Conteudo = this.ConverterConteudoParaHtml(Conteudo);
                string conteudoExcecao = this.MontarTextoDaExcecao(e);
                // Message, two breaks, then the exception text of the whole chain.
                this.Escrivao.WriteLine(string.Format(Recursos.PaginaDeLog.LinhaErro, DateTime.Now.ToString(MascaraDoLog), $"{Conteudo} {this.QuebraDeLinha(2)}{this.ConverterConteudoParaHtml(conteudoExcecao)}"));
                this.Escrivao.Flush();
            }
        }

        /// <summary>
        /// Opens a file on the first write (name empty) or when the local date moved past the
        /// current file's day, after closing the old one.
        /// </summary>
        private void AtualizarArquivoDeLog() {
            if (!ArquivoCorrente.Equals(this.ObterArquivoCorrente())) {
                this.Encerrar();
                this.ArquivoCorrente = ObterArquivoCorrente();
                var nomeCompletoArquivo = Path.Combine(Diretorio, ObterArquivoCorrente());
                // Appends, so a file of the same day that still exists is extended and gets a
                // second Inicio header.
                this.Escrivao = new StreamWriter(nomeCompletoArquivo, true, Encoding.UTF8);
                this.Escrivao.WriteLine(Recursos.PaginaDeLog.Inicio);
                this.Escrivao.Flush();
            }
        }

        /// <summary>
        /// Keeps one zip per day beside the HTML file, with one entry named like that file.
        /// </summary>
        private void ComprimirArquivo(string NomeCompletoArquivo) {
            var nomeDoZip = NomeCompletoArquivo.Replace(".html", ".zip");
            var nomeDaEntrada = Path.GetFileName(NomeCompletoArquivo);
            using (var zip = File.Exists(nomeDoZip) ? ZipFile.Read(nomeDoZip) : new ZipFile()) {
                var conteudo = new MemoryStream();
                // When the entry already exists, its old bytes go into memory first and the new
                // HTML is added after them; for example a morning session X and an afternoon
                // session Y end as one entry holding X then Y.
                if (zip.ContainsEntry(nomeDaEntrada))
                    zip[nomeDaEntrada].Extract(conteudo);
                var html = File.ReadAllBytes(NomeCompletoArquivo);
                conteudo.Write(html, 0, html.Length);
                // Replaces the entry with the joined bytes, or adds it when the zip is new.
                zip.UpdateEntry(nomeDaEntrada, conteudo.ToArray());
                zip.Save(nomeDoZip);
            }
        }

        /// <summary>
        /// Only "\n" is replaced, so "\r\n" becomes "\r&lt;br/&gt;"; a null string throws
        /// NullReferenceException.
        /// </summary>
        private string ConverterConteudoParaHtml(string Conteudo) => Conteudo.Replace("\n", "<br/>");

        /// <summary>
        /// For example, 2 gives "&lt;br/&gt;&lt;br/&gt;".
        /// </summary>
        private string QuebraDeLinha(int Quantidade) => string.Concat(Enumerable.Repeat("<br/>", Quantidade));

        /// <summary>
        /// Builds the message part, then the stack trace part, with two breaks between only when
        /// both exist, then recurses into the inner exception.
        /// </summary>
        private string MontarTextoDaExcecao(Exception e) {
            var retorno = string.Empty;
            if (!string.IsNullOrEmpty(e.Message))
                retorno = $"Exceção: {this.ConverterConteudoParaHtml(e.Message)}.";
            if (!string.IsNullOrEmpty(e.StackTrace))
                retorno += $"{(string.IsNullOrEmpty(retorno) ? string.Empty : this.QuebraDeLinha(2))}Trajeto da Pilha: {this.ConverterConteudoParaHtml(e.StackTrace)}.";
            // An inner exception with an empty message is dropped, along with any further inner
            // exceptions below it.
            if (e.InnerException != null && !string.IsNullOrEmpty(e.InnerException.Message))
                retorno += this.QuebraDeLinha(2) + this.MontarTextoDaExcecao(e.InnerException);
            return retorno;
        }

        /// <summary>
        /// The name changes at local midnight, which is what makes AtualizarArquivoDeLog roll to a
        /// new file.
        /// </summary>
        private string ObterArquivoCorrente() => string.Format("LogSRHeSocial {0}.html", DateTime.Now.ToString("yyyy-MM-dd"));
    }
}
