/*
 * The transmission cycle (ServicoDeAplicacao) through its Windows service start (ServicoeSocialWindows): Configuracao.Configure wires layout 1.2.1,
 * the service's timer runs the cycle against the eSocial stand-in, which gives a receipt only to an event whose
 * XML signature checks against its certificate.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Testes.Comum;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testes.Servico
{
    /// <summary>
    /// Runs the transmission cycle end to end through the service and checks its results in the
    /// database and in the HTML log. The constructor empties the eSocial tables and the log folder,
    /// so each test sees only the rows and log text of its own run. Each test then inserts its
    /// events and starts the service from the shared fixture. It waits on Esperar until the cycle
    /// reaches a state, and stops the service inside the using block before asserting, so no cycle
    /// changes rows while they are read.
    /// </summary>
    public class CicloDeTransmissaoTestes : IClassFixture<ServicoFixture>
    {
        private readonly ServicoFixture _fixture;

        public CicloDeTransmissaoTestes(ServicoFixture fixture)
        {
            _fixture = fixture;
            // Emptying every table before each test is what lets the Single and Empty assertions
            // count only the rows this test produced.
            foreach (var tabela in new[] { "RHESOCIALLOTEEVENTOOCORRENCIAS", "RHESOCIALLOTEOCORRENCIAS", "RHESOCIALLOTEEVENTOS", "RHESOCIALLOTES",
                                           "RHESOCIALEVENTOS1000", "RHESOCIALEVENTOS", "RHESOCIALLOGSERVICO", "RHTRANSMISSORES" })
                AmbienteDeTeste.Executar("DELETE FROM " + tabela);
            // Old HTML logs are removed so that LogHtml and its Contains checks read only this
            // run's log.
            foreach (var arquivo in Directory.GetFiles(AmbienteDeTeste.DiretorioDeLogs))
                File.Delete(arquivo);
        }

        /// <summary> An S-1000 inclusão as the HR system leaves it ready to send, or as a sent lot leaves it. </summary>
        private static string InserirS1000(int numero, string situacao = "02", string bloqueio = "1", string lote = null)
        {
            // The number is padded to six digits. InserirS1000(1) ends the id with 000001 and
            // InserirS1000(2) with 000002, so two events in one test get distinct ids.
            string id = "ID1123456780000002018010100000" + numero.ToString("D6");
            AmbienteDeTeste.Executar(
                "INSERT INTO RHESOCIALEVENTOS (EVENTOESOCIAL, TIPOEVENTOESOCIAL, TIPOOPERACAOESOCIAL, SITUACAOESOCIAL, DATAHORAGERACAO, OPERADORGERACAO, EMPRESA, BLOQUEIOEVENTOESOCIAL, REGISTROEXCLUIDOESOCIAL, LOTEESOCIAL, PRIORIDADEEVENTOESOCIAL) " +
                "VALUES (@p0, 'S-1000', '01', @p1, CURRENT_TIMESTAMP, 'RH', 'E1', @p2, 0, @p3, 1)", id, situacao, bloqueio, lote);
            // The S-1000 detail row shares the event's id, so each call inserts the event in both
            // tables.
            AmbienteDeTeste.Executar(
                "INSERT INTO RHESOCIALEVENTOS1000 (EVENTOESOCIAL, INICIOVALIDADE, NOMECONTRIBUINTE, CLASSIFICTRIBUTARIA, NATUREZAJURIDICAESOCIAL, INDICDESONERAFOLHA, INDICOPCREGELETRON, INDICENTEDUCBENEF, INDICEMPRTRABTEMP, NOMECONTATOESOCIAL, CPFCONTATOESOCIAL, FONEFIXOCONTATO, EMAILCONTATO) " +
                "VALUES (@p0, '2018-01-01', 'Empresa Teste', '99', '2062', '0', '1', 'N', 'N', 'Fulano', '12345678909', '1133334444', 'a@b.c')", id);
            return id;
        }

        /// <summary>
        /// Rows[0] throws when no event has that id, so a lookup of a deleted or never-inserted
        /// event fails at once.
        /// </summary>
        private static DataRow Evento(string id) =>
            AmbienteDeTeste.Consultar("SELECT * FROM RHESOCIALEVENTOS WHERE EVENTOESOCIAL = @p0", id).Rows[0];

        private static DataRow[] Linhas(string tabela) =>
            AmbienteDeTeste.Consultar("SELECT * FROM " + tabela).Rows.Cast<DataRow>().ToArray();

        /// <summary>
        /// FileShare.ReadWrite lets the log be read while the service may still hold it open for
        /// writing. The files are concatenated in the order GetFiles returns them.
        /// </summary>
        private static string LogHtml() =>
            string.Concat(Directory.GetFiles(AmbienteDeTeste.DiretorioDeLogs).Select(arquivo =>
            {
                using (var leitor = new StreamReader(new FileStream(arquivo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    return leitor.ReadToEnd();
            }));

        /// <summary> Waits for the service's cycles to reach a state (one minute at most). </summary>
        private static void Esperar(Func<bool> condicao)
        {
            var relogio = Stopwatch.StartNew();
            while (!condicao())
            {
                // On timeout the message carries the HTML log and every service log row, showing
                // where the cycle stopped.
                if (relogio.Elapsed > TimeSpan.FromMinutes(1))
                    throw new TimeoutException("O ciclo não chegou ao estado esperado. Log:\n" + LogHtml() + "\n" +
                        string.Join("\n", Linhas("RHESOCIALLOGSERVICO").Select(l => l["LOGSERVICO"] + " " + l["LOGDETALHADO"])));
                Thread.Sleep(100);
            }
        }

        [Fact]
        public void EventoPendenteSaiAssinadoNumLoteEOCicloSeguinteGuardaSeuRecibo()
        {
            string id = InserirS1000(1);

            using (var servico = _fixture.Iniciar())
            {
                // The wait needs both a receipt and a blocking value of "1" again, so it ends only
                // after the cycle that stores the receipt has finished with the event.
                Esperar(() => Evento(id)["NRRECIBOESOCIAL"] != DBNull.Value && (string)Evento(id)["BLOQUEIOEVENTOESOCIAL"] == "1");
                // Stopping inside the using block means the later Dispose call finds the domain
                // already unloaded and returns without doing anything.
                servico.Parar();
            }

            var evento = Evento(id);
            Assert.StartsWith("1.2.", (string)evento["NRRECIBOESOCIAL"]);
            Assert.Equal("03", evento["SITUACAOESOCIAL"]);
            Assert.Equal("1", evento["SITUACAOPROCESOCIAL"]);
            // Single also proves the cycle built exactly one lot for the one event.
            var lote = Linhas("RHESOCIALLOTES").Single();
            Assert.Equal(evento["LOTEESOCIAL"], lote["LOTEESOCIAL"]);
            Assert.Equal("2", lote["SITUACAOLOTEESOCIAL"]);
            Assert.Equal("201", Linhas("RHESOCIALLOTEEVENTOS").Single()["CODIGORESPOSTA"]);
            Assert.Empty(Linhas("RHESOCIALLOGSERVICO"));
            string log = LogHtml();
            Assert.Contains("Lote enviado com sucesso", log);
            Assert.Contains("Lote processado com sucesso", log);
            Assert.Matches(@"(?s)Encerrando aplicação\..*Aplicação encerrada\.", log);
        }

        [Fact]
        public void EnvioRecusadoDevolveOsEventosAoProximoLoteERegistraOErro()
        {
            // A transmitter without its inscription: the web service refuses the lot (401).
            AmbienteDeTeste.Executar("INSERT INTO RHTRANSMISSORES (EMPRESA, INSCRICAOTRANSMISSOR, TIPOINSCRICAOTRANSMISSOR) VALUES ('E1', NULL, 1)");
            // With the defaults, this event starts in the same state that the assertions expect
            // after the refused send. This shows the refusal left it unchanged and free for the
            // next lot.
            string id = InserirS1000(1);

            using (var servico = _fixture.Iniciar())
            {
                Esperar(() => Linhas("RHESOCIALLOGSERVICO").Length > 0);
                servico.Parar();
            }

            // The test waits only for the first error row, and more cycles may log more rows
            // before Parar, so only First is checked.
            var erro = Linhas("RHESOCIALLOGSERVICO").First();
            Assert.Equal("Falha ao enviar lotes.", erro["LOGSERVICO"]);
            Assert.Contains("Resposta: 401", (string)erro["LOGDETALHADO"]);
            var evento = Evento(id);
            Assert.Equal("1", evento["BLOQUEIOEVENTOESOCIAL"]);
            Assert.Equal(DBNull.Value, evento["LOTEESOCIAL"]);
            Assert.Equal("02", evento["SITUACAOESOCIAL"]);
            Assert.Empty(Linhas("RHESOCIALLOTES"));
        }

        [Fact]
        public void LoteEmProcessamentoEConsultadoAntesDeNovoEnvioESeusEventosSaoDesbloqueados()
        {
            // A lot sent before the web service restarted: it does not know the protocol (501).
            string enviado = InserirS1000(1, situacao: "03", bloqueio: "2", lote: "L1");
            // The lot is already sent with a protocol, so the cycle has to consult it before it
            // sends the pending event.
            AmbienteDeTeste.Executar("INSERT INTO RHESOCIALLOTES (LOTEESOCIAL, SITUACAOLOTEESOCIAL, NRPROTOCOLOESOCIAL) VALUES ('L1', '1', '1.2.201801.0000000000000000001')");
            string pendente = InserirS1000(2);

            using (var servico = _fixture.Iniciar())
            {
                Esperar(() => Linhas("RHESOCIALLOGSERVICO").Length > 0 && (string)Evento(enviado)["BLOQUEIOEVENTOESOCIAL"] == "1");
                servico.Parar();
            }

            var erro = (string)Linhas("RHESOCIALLOGSERVICO").First()["LOGSERVICO"];
            Assert.StartsWith("Ocorreu um erro no Retorno do Processamento do Lote", erro);
            Assert.Contains("Resposta: 501", erro);
            Assert.Equal("1", Linhas("RHESOCIALLOTES").Single()["SITUACAOLOTEESOCIAL"]);
            // The pending event stays out of any lot, which shows the failed consultation held
            // back the new send.
            Assert.Equal(DBNull.Value, Evento(pendente)["LOTEESOCIAL"]);
        }
    }
}
