/*
 * Checks the log agent's outputs: a daily HTML page in the logs folder and, for messages with an
 * exception, a row in RHESOCIALLOGSERVICO. With ComprimirLogsAntigos on, ending the log must move
 * the day's page into a zip that keeps every run of that day.
 */
using System;
using System.IO;
using System.Text;
using Dominio.Base.Configuracoes;
using Dominio.Base.Logs;
using Ionic.Zip;
using StructureMap;
using Testes.Comum;
using Xunit;

namespace Testes.Nucleo
{
    public class LogTestes
    {
        public LogTestes()
        {
            Nucleo.Configurar();
            Nucleo.Limpar();
        }

        [Fact]
        public void LogEscreveAPaginaHtmlEGuardaOsErrosNoBanco()
        {
            var log = ObjectFactory.GetInstance<IAgenteDeLog>();

            log.Escrever("Agente de Logs Iniciado.");
            log.EscreverComExcecao("Falha ao enviar o lote.", new InvalidOperationException("sem resposta"));

            string arquivo = Path.Combine(AmbienteDeTeste.DiretorioDeLogs, "LogSRHeSocial " + DateTime.Now.ToString("yyyy-MM-dd") + ".html");
            string html;
            // FileShare.ReadWrite lets the read open the page even while the agent still holds it
            // open for writing.
            using (var leitor = new StreamReader(new FileStream(arquivo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                html = leitor.ReadToEnd();
            // A UTF-8 byte order mark may come before the doctype, so it is trimmed first.
            Assert.StartsWith("<!DOCTYPE html>", html.TrimStart('\uFEFF'));
            Assert.Contains("<td>Agente de Logs Iniciado.</td>", html);
            Assert.Contains("Falha ao enviar o lote.", html);
            var linha = AmbienteDeTeste.Consultar("SELECT LOGSERVICO, LOGDETALHADO FROM RHESOCIALLOGSERVICO").Rows;
            // A single row shows that plain Escrever writes only to the page, while
            // EscreverComExcecao also writes to the database.
            Assert.Equal(1, linha.Count);
            Assert.Equal("Falha ao enviar o lote.", linha[0][0]);
            Assert.Contains("sem resposta", (string)linha[0][1]);
        }

        [Fact]
        public void LogComprimidoGuardaTodasAsExecucoesDoDia()
        {
            var log = ObjectFactory.GetInstance<IAgenteDeLogHtml>();
            var configuracao = ObjectFactory.GetInstance<ConfiguracaoDaAplicacao>();
            string arquivo = Path.Combine(AmbienteDeTeste.DiretorioDeLogs, "LogSRHeSocial " + DateTime.Now.ToString("yyyy-MM-dd"));
            // Ending the log and deleting both files first means the zip holds only this test's
            // runs.
            log.Encerrar();
            File.Delete(arquivo + ".html");
            File.Delete(arquivo + ".zip");
            configuracao.AppSettings.ComprimirLogsAntigos = true;
            try
            {
                log.Escrever("Primeira execução.");
                log.Encerrar();
                log.Escrever("Aplicação encerrada.");
                log.Escrever("Segunda execução.");
                log.Encerrar();
            }
            finally
            {
                // Reset in finally so compression does not stay on if the writes fail.
                configuracao.AppSettings.ComprimirLogsAntigos = false;
            }

            // After two Encerrar calls with compression on, no page is left, only a zip. Its page
            // entry holds the text of both runs, so the second run's output joined what the first
            // had zipped.
            Assert.False(File.Exists(arquivo + ".html"));
            var html = new MemoryStream();
            using (var zip = ZipFile.Read(arquivo + ".zip"))
                zip[Path.GetFileName(arquivo) + ".html"].Extract(html);
            string texto = Encoding.UTF8.GetString(html.ToArray());
            Assert.Contains("Primeira execução.", texto);
            Assert.Contains("Aplicação encerrada.", texto);
            Assert.Contains("Segunda execução.", texto);
        }
    }
}
