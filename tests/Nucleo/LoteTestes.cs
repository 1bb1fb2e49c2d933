/*
 * Drives IServicoDeLote through the life of an eSocial lot against the test database. The steps
 * are picking pending events into a new lot, blocking and unblocking them, storing the send reply,
 * and storing the processing reply at lot and event level. Events are inserted through
 * Nucleo.InserirEvento and read back with AmbienteDeTeste.Consultar. Replies are built from XML
 * text templates and parsed into typed objects by IServicoDeXmlDoeSocial. The calls follow one
 * order: ObterNovoLote, PersistirRetornoDoEnvioDoLote, ObterLoteEmProcessamento, then
 * PersistirRetornoDoProcessamentoDoLote.
 */
using System;
using System.Data;
using System.Linq;
using Dominio.Base.Lotes.Entidades;
using Dominio.Base.Lotes.EntidadesDoeSocial;
using Dominio.Base.Lotes.EntidadesDoeSocial.Lote;
using Dominio.Base.Lotes.Servicos;
using Dominio.Base.TiposComplexos;
using Dominio.Base.Xml.Servicos;
using StructureMap;
using Testes.Comum;
using Xunit;

namespace Testes.Nucleo
{
    public class LoteTestes
    {
        /// <summary>
        /// Resolved for each test after Configurar, so it uses that test's configuration.
        /// </summary>
        private readonly IServicoDeLote _servicoDeLote;

        public LoteTestes()
        {
            Nucleo.Configurar();
            Nucleo.Limpar();
            _servicoDeLote = ObjectFactory.GetInstance<IServicoDeLote>();
        }

        /// <summary>
        /// Reads the full RHESOCIALEVENTOS row of one event by its id. Rows[0] fails if the event
        /// is missing.
        /// </summary>
        private static DataRow Evento(string id) =>
            AmbienteDeTeste.Consultar("SELECT * FROM RHESOCIALEVENTOS WHERE EVENTOESOCIAL = @p0", id).Rows[0];

        /// <summary>
        /// Parses reply XML text into the typed object that the lot service consumes.
        /// </summary>
        private static T Gerar<T>(string xml) => ObjectFactory.GetInstance<IServicoDeXmlDoeSocial>().GerarObjeto<T>(xml);

        /// <summary>
        /// A send reply with cdResposta 201. The stored lot row is checked against its
        /// protocoloEnvio and reception time.
        /// </summary>
        private const string RetornoEnvio = @"<eSocial xmlns=""http://www.esocial.gov.br/schema/lote/eventos/envio/retornoEnvio/v1_1_0"">
  <retornoEnvioLoteEventos>
    <ideEmpregador><tpInsc>1</tpInsc><nrInsc>12345678</nrInsc></ideEmpregador>
    <ideTransmissor><tpInsc>1</tpInsc><nrInsc>12345678</nrInsc></ideTransmissor>
    <status><cdResposta>201</cdResposta><descResposta>Lote Recebido com Sucesso.</descResposta></status>
    <dadosRecepcaoLote><dhRecepcao>2024-05-06T10:11:12.123</dhRecepcao><versaoAplicativoRecepcao>1.4.1</versaoAplicativoRecepcao><protocoloEnvio>1.2.202405.0000000000000000001</protocoloEnvio></dadosRecepcaoLote>
  </retornoEnvioLoteEventos>
</eSocial>";

        /// <summary>
        /// Builds one event entry of a processing reply. The outer Id ties it to the event, and the
        /// code, occurrences and receipt fragment are passed in. An empty string leaves that part
        /// out.
        /// </summary>
        private static string RetornoDoEvento(string id, int codigo, string ocorrencias, string recibo) => $@"
      <evento Id=""{id}""><retornoEvento><eSocial xmlns=""http://www.esocial.gov.br/schema/evt/retornoEvento/v1_2_0""><retornoEvento Id=""R{id}"">
        <ideEmpregador><tpInsc>1</tpInsc><nrInsc>12345678</nrInsc></ideEmpregador>
        <recepcao><tpAmb>2</tpAmb><dhRecepcao>2024-05-06T10:11:12</dhRecepcao><versaoAppRecepcao>1.4.1</versaoAppRecepcao><protocoloEnvioLote>1.2.202405.0000000000000000001</protocoloEnvioLote></recepcao>
        <processamento><cdResposta>{codigo}</cdResposta><descResposta>Resposta {codigo}</descResposta><versaoAppProcessamento>2.0</versaoAppProcessamento><dhProcessamento>2024-05-06T10:20:00</dhProcessamento>{ocorrencias}</processamento>
        {recibo}
      </retornoEvento></eSocial></retornoEvento></evento>";

        /// <summary>
        /// Builds a lot-level processing reply from the given code, estimated time and event
        /// entries. It always carries one lot occurrence with code 999 and type 2.
        /// </summary>
        private static string RetornoProcessamento(int codigo, int tempo, string eventos) => $@"<eSocial xmlns=""http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0"">
  <retornoProcessamentoLoteEventos>
    <ideEmpregador><tpInsc>1</tpInsc><nrInsc>12345678</nrInsc></ideEmpregador>
    <ideTransmissor><tpInsc>1</tpInsc><nrInsc>12345678</nrInsc></ideTransmissor>
    <status><cdResposta>{codigo}</cdResposta><descResposta>Resposta {codigo}</descResposta><tempoEstimadoConclusao>{tempo}</tempoEstimadoConclusao>
      <ocorrencias><ocorrencia><codigo>999</codigo><descricao>Aviso do lote</descricao><tipo>2</tipo><localizacao>/eSocial</localizacao></ocorrencia></ocorrencias>
    </status>
    <dadosRecepcaoLote><dhRecepcao>2024-05-06T10:11:12</dhRecepcao><versaoAplicativoRecepcao>1.4.1</versaoAplicativoRecepcao><protocoloEnvio>1.2.202405.0000000000000000001</protocoloEnvio></dadosRecepcaoLote>
    <dadosProcessamentoLote><versaoAplicativoProcessamentoLote>2.0</versaoAplicativoProcessamentoLote></dadosProcessamentoLote>
    <retornoEventos>{eventos}</retornoEventos>
  </retornoProcessamentoLoteEventos>
</eSocial>";

        [Fact]
        public void NovoLoteTomaEventosPendentesDoTipoMaisPrioritarioAteOTamanhoDoPacote()
        {
            // These three are the only eligible events. Each insert below differs from them in one
            // field: prioridade with another type, situacao, bloqueio, lote, situacaoProc or
            // excluido.
            var pendentes = new[] { Nucleo.InserirEvento(1, "S-1005", "E1"), Nucleo.InserirEvento(2, "S-1005", "E1"), Nucleo.InserirEvento(3, "S-1005", "E1") };
            // This S-1000 with prioridade 2 must stay out, since every chosen event has to be an
            // establishment table event.
            Nucleo.InserirEvento(4, "S-1000", "E1", prioridade: 2);
            Nucleo.InserirEvento(5, "S-1005", "E1", situacao: "01");
            Nucleo.InserirEvento(6, "S-1005", "E1", bloqueio: "2");
            Nucleo.InserirEvento(7, "S-1005", "E1", lote: "L");
            Nucleo.InserirEvento(8, "S-1005", "E1", situacaoProc: "1");
            Nucleo.InserirEvento(9, "S-1005", "E1", excluido: 1);

            Lote lote = _servicoDeLote.ObterNovoLote();

            // Two of the three eligible events are taken, so in this setup the lot is capped at
            // two.
            Assert.Equal(2, lote.Eventos.Count);
            Assert.All(lote.Eventos, e => Assert.Contains(e.Evento.EventoeSocial, pendentes));
            Assert.All(lote.Eventos, e => Assert.Equal(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeEstabelecimento, e.Evento.TipoEventoeSocial));
            Assert.Equal(EnumeradorDeGrupoDeEventos.IniciaisETabelas, lote.Grupo);
            Assert.Equal("12345678", lote.IdentificaoEmpregador.NumeroInscricao);
            // The transmitter number must differ from the employer's, so each is checked on its
            // own.
            Assert.Equal("12345678000190", lote.IdentificaoTransmissor.NumeroInscricao);
        }

        [Fact]
        public void NovoLoteTomaEventosDeUmaSoEmpresaComSeuTransmissor()
        {
            Nucleo.InserirEvento(1, "S-1000", "E2");
            Nucleo.InserirEvento(2, "S-1000", "E1");

            Lote lote = _servicoDeLote.ObterNovoLote();

            // Events of E1 and E2 never share a lot, so one of the two is left out.
            Assert.Single(lote.Eventos);
            var empresa = lote.Eventos[0].Evento.Empresa;
            // Which company is taken is not fixed here. The test accepts either, as long as
            // employer and transmitter both match it.
            Assert.Equal(empresa == "E2" ? "98765432000110" : "12345678", lote.IdentificaoEmpregador.NumeroInscricao);
            Assert.Equal(empresa == "E2" ? "11222333000181" : "12345678000190", lote.IdentificaoTransmissor.NumeroInscricao);
        }

        [Fact]
        public void EventosBloqueadosEDesbloqueadosVoltamAoProximoLoteComNulosIntactos()
        {
            string id = Nucleo.InserirEvento(1, "S-1005", "E1");
            Lote lote = _servicoDeLote.ObterNovoLote();

            _servicoDeLote.BloquearEventos(lote.Eventos);
            Assert.Equal("2", Evento(id)["BLOQUEIOEVENTOESOCIAL"]);
            // With the only event blocked there is nothing to pick, and ObterNovoLote returns null
            // rather than an empty lot.
            Assert.Null(_servicoDeLote.ObterNovoLote());
            _servicoDeLote.DesbloquearEventos(lote.Eventos);

            var linha = Evento(id);
            // Unblocking sets the flag to 1 and leaves the lot, processing-situation and
            // generation-time columns as DBNull.
            Assert.Equal("1", linha["BLOQUEIOEVENTOESOCIAL"]);
            Assert.Equal(DBNull.Value, linha["LOTEESOCIAL"]);
            Assert.Equal(DBNull.Value, linha["SITUACAOPROCESOCIAL"]);
            Assert.Equal(DBNull.Value, linha["DATAHORAGERACAO"]);
            // Back in the pool, the event is picked again on its own.
            Assert.Equal(id, _servicoDeLote.ObterNovoLote().Eventos.Single().Evento.EventoeSocial);
        }

        [Fact]
        public void RetornoDoEnvioGuardaOLoteEmProcessamentoEMarcaSeusEventos()
        {
            var ids = new[] { Nucleo.InserirEvento(1, "S-1005", "E1"), Nucleo.InserirEvento(2, "S-1005", "E1") };
            Lote lote = _servicoDeLote.ObterNovoLote();

            // Storing the send reply creates one RHESOCIALLOTES row and ties both events to the
            // lot.
            _servicoDeLote.PersistirRetornoDoEnvioDoLote(lote, Gerar<RetornoEnvioLoteEventos>(RetornoEnvio));

            var linha = AmbienteDeTeste.Consultar("SELECT * FROM RHESOCIALLOTES").Rows.Cast<DataRow>().Single();
            Assert.Equal(lote.LoteeSocial, linha["LOTEESOCIAL"]);
            Assert.Equal("1", linha["SITUACAOLOTEESOCIAL"]);
            Assert.Equal("201", linha["CODIGORESPOSTA"]);
            Assert.Equal("1.2.202405.0000000000000000001", linha["NRPROTOCOLOESOCIAL"]);
            // The milliseconds of dhRecepcao must survive into DATAHORARECEPCAO.
            Assert.Equal(new DateTime(2024, 5, 6, 10, 11, 12, 123), linha["DATAHORARECEPCAO"]);
            Assert.All(ids, id => Assert.Equal(lote.LoteeSocial, Evento(id)["LOTEESOCIAL"]));
            Assert.All(ids, id => Assert.Equal("03", Evento(id)["SITUACAOESOCIAL"]));
            // The events now belong to a lot, so no new lot can be formed. The same lot comes back
            // through ObterLoteEmProcessamento instead.
            Assert.Null(_servicoDeLote.ObterNovoLote());

            Lote emProcessamento = _servicoDeLote.ObterLoteEmProcessamento();
            Assert.Equal(lote.LoteeSocial, emProcessamento.LoteeSocial);
            Assert.Equal(ids.OrderBy(x => x), emProcessamento.Eventos.Select(e => e.Evento.EventoeSocial).OrderBy(x => x));
        }

        [Fact]
        public void RetornoDoProcessamentoGuardaAsRespostasDoLoteEDeCadaEvento()
        {
            string aceito = Nucleo.InserirEvento(1, "S-1005", "E1");
            string rejeitado = Nucleo.InserirEvento(2, "S-1005", "E1");
            _servicoDeLote.PersistirRetornoDoEnvioDoLote(_servicoDeLote.ObterNovoLote(), Gerar<RetornoEnvioLoteEventos>(RetornoEnvio));
            Lote lote = _servicoDeLote.ObterLoteEmProcessamento();

            string eventos =
                RetornoDoEvento(aceito, 201, "", "<recibo><nrRecibo>1.1.0000000000000000001</nrRecibo><hash>abc</hash></recibo>") +
                RetornoDoEvento(rejeitado, 401, "<ocorrencias><ocorrencia><tipo>1</tipo><codigo>1234</codigo><descricao>Campo inválido</descricao><localizacao>/eSocial/evt</localizacao></ocorrencia></ocorrencias>", "");
            // One reply with two outcomes: the first event returns 201 with a receipt, the second
            // 401 with one occurrence. The lot reply itself is 201 with no waiting time.
            _servicoDeLote.PersistirRetornoDoProcessamentoDoLote(lote, Gerar<RetornoProcessamentoLote>(RetornoProcessamento(201, 0, eventos)));

            var linhaDoLote = AmbienteDeTeste.Consultar("SELECT * FROM RHESOCIALLOTES").Rows[0];
            Assert.Equal("2", linhaDoLote["SITUACAOLOTEESOCIAL"]);
            Assert.Equal("2.0", linhaDoLote["VERSAOAPLICATIVOPROCESSAMENTO"]);
            var ocorrenciaDoLote = AmbienteDeTeste.Consultar("SELECT * FROM RHESOCIALLOTEOCORRENCIAS").Rows.Cast<DataRow>().Single();
            Assert.Equal("999", ocorrenciaDoLote["CODIGOOCORRENCIALOTE"]);
            Assert.Equal("2", ocorrenciaDoLote["TIPOOCORRENCIALOTE"]);
            // Once its processing reply is stored, the lot is no longer offered for consultation.
            Assert.Null(_servicoDeLote.ObterLoteEmProcessamento());

            var respostas = AmbienteDeTeste.Consultar("SELECT EVENTOESOCIAL, CODIGORESPOSTA, TIPOAMBIENTERECEPCAO FROM RHESOCIALLOTEEVENTOS WHERE LOTEESOCIAL = @p0", lote.LoteeSocial)
                .Rows.Cast<DataRow>().ToDictionary(r => (string)r[0], r => (string)r[1] + "/" + r[2]);
            Assert.Equal("201/2", respostas[aceito]);
            Assert.Equal("401/2", respostas[rejeitado]);
            // Only the rejected event's occurrence is stored.
            var ocorrencia = AmbienteDeTeste.Consultar("SELECT * FROM RHESOCIALLOTEEVENTOOCORRENCIAS").Rows.Cast<DataRow>().Single();
            Assert.Equal(rejeitado, ocorrencia["EVENTOESOCIAL"]);
            Assert.Equal("Campo inválido", ocorrencia["DESCRICAOOCORRENCIALOTE"]);

            var linhaAceito = Evento(aceito);
            Assert.Equal("03", linhaAceito["SITUACAOESOCIAL"]);
            Assert.Equal("1", linhaAceito["SITUACAOPROCESOCIAL"]);
            Assert.Equal("1.1.0000000000000000001", linhaAceito["NRRECIBOESOCIAL"]);
            Assert.Equal(lote.LoteeSocial, linhaAceito["LOTEESOCIAL"]);
            var linhaRejeitado = Evento(rejeitado);
            Assert.Equal("06", linhaRejeitado["SITUACAOESOCIAL"]);
            Assert.Equal("2", linhaRejeitado["SITUACAOPROCESOCIAL"]);
            Assert.Equal("Resposta 401", linhaRejeitado["MENSAGEMINCONSISTENCIA"]);
            // The rejected event loses its lot, while the accepted one keeps it along with its
            // receipt.
            Assert.Equal(DBNull.Value, linhaRejeitado["LOTEESOCIAL"]);
        }

        [Fact]
        public void LoteAindaEmProcessamentoSoEConsultadoDepoisDoTempoEstimado()
        {
            Nucleo.InserirEvento(1, "S-1005", "E1");
            _servicoDeLote.PersistirRetornoDoEnvioDoLote(_servicoDeLote.ObterNovoLote(), Gerar<RetornoEnvioLoteEventos>(RetornoEnvio));
            Lote lote = _servicoDeLote.ObterLoteEmProcessamento();

            // Code 101 with 3600 seconds still to go keeps the lot's situation at "1", and the
            // code is stored.
            _servicoDeLote.PersistirRetornoDoProcessamentoDoLote(lote, Gerar<RetornoProcessamentoLote>(RetornoProcessamento(101, 3600, "")));

            var linha = AmbienteDeTeste.Consultar("SELECT * FROM RHESOCIALLOTES").Rows[0];
            Assert.Equal("1", linha["SITUACAOLOTEESOCIAL"]);
            Assert.Equal("101", linha["CODIGORESPOSTA"]);
            // Within the estimated time, the lot is not offered for consultation.
            Assert.Null(_servicoDeLote.ObterLoteEmProcessamento());
            // Moving TEMPOESTIMADOCONSULTA one second into the past makes the lot due without
            // waiting the hour.
            AmbienteDeTeste.Executar("UPDATE RHESOCIALLOTES SET TEMPOESTIMADOCONSULTA = @p0", DateTime.Now.AddSeconds(-1));
            Assert.Equal(lote.LoteeSocial, _servicoDeLote.ObterLoteEmProcessamento().LoteeSocial);
        }

        [Fact]
        public void ConsultaDoLoteLevaOProtocoloEValidaPeloEsquemaEmbutido()
        {
            var servicoDeXml = ObjectFactory.GetInstance<IServicoDeXmlDoeSocial>();
            var consulta = _servicoDeLote.MapearConsultaDeLoteDeEventos(new Lote { NrProtocoloeSocial = "1.2.202405.0000000000000000001" });
            // A lot with no protocol maps to a query that the embedded schema must reject.
            var semProtocolo = _servicoDeLote.MapearConsultaDeLoteDeEventos(new Lote());

            // Validar takes the object and its generated text, and returns the XML together with
            // any schema errors.
            var xml = servicoDeXml.Validar(consulta, servicoDeXml.GerarXmlTexto(consulta));

            Assert.Empty(xml.ErrosValidacao);
            Assert.Contains("<protocoloEnvio>1.2.202405.0000000000000000001</protocoloEnvio>", xml.Xml);
            Assert.NotEmpty(servicoDeXml.Validar(semProtocolo, servicoDeXml.GerarXmlTexto(semProtocolo)).ErrosValidacao);
        }
    }
}
