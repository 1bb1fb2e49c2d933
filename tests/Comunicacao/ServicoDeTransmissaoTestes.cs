/*
 * Runs ServicoDeTransmissao end to end against the eSocial web service process that the class
 * fixture starts. Each test signs evtTabCargo events with the fixture's certificate, wraps them in
 * an EnvioLoteEventos, sends the lot and then queries it by the protocol the send returned.
 * EnviarEConsultar holds that send-then-query order. It also asserts the lot-level status, and
 * that the replies come back with the same Ids in the same order as the events sent. The tests
 * therefore only check per-event results: accepted events with distinct receipts, an event edited
 * after signing rejected with code 405, and environment 1 echoed in the receipt.
 */
using System.Linq;
using System.Xml;
using Dominio.Base.Lotes.EntidadesDoeSocial;
using Dominio.Base.Lotes.EntidadesDoeSocial.Envio;
using Dominio.Base.Lotes.EntidadesDoeSocial.Evento;
using Dominio.Base.Lotes.EntidadesDoeSocial.Lote;
using Dominio.Base.Xml.Servicos;
using ServicoDeComunicacao;
using Xunit;

namespace Testes.Comunicacao
{
    // A lot as the service builds it (signed events in EnvioLoteEventos, text by ServicoDeXmlDoeSocial) goes through
    // ServicoDeTransmissao to the stand-in; the replies are read with the service's own XML classes.
    public class ServicoDeTransmissaoTestes : IClassFixture<ServicoWebDoeSocialFixture>
    {
        /// <summary>
        /// Both EventoAssinado and ServicoDeXmlDoeSocial use this instance, because the constructor
        /// passes it to ServicoDeXmlDoeSocial.
        /// </summary>
        private readonly ServicoDeXml _servicoDeXml = new ServicoDeXml();
        private readonly ServicoDeXmlDoeSocial _servicoDeXmlDoeSocial;
        /// <summary>
        /// Wraps the fixture's certificate. It signs events here and is also handed to
        /// ServicoDeXmlDoeSocial.
        /// </summary>
        private readonly CertificadoDeTeste _certificado;
        private readonly ServicoWebDoeSocialFixture _servicoWeb;

        /// <summary>
        /// xUnit passes the one class fixture that all tests of the class share, so the web service
        /// process and the certificate are created only once.
        /// </summary>
        public ServicoDeTransmissaoTestes(ServicoWebDoeSocialFixture servicoWeb)
        {
            _servicoWeb = servicoWeb;
            _certificado = new CertificadoDeTeste(servicoWeb.Certificado);
            _servicoDeXmlDoeSocial = new ServicoDeXmlDoeSocial(_servicoDeXml, _certificado);
        }

        /// <summary>
        /// Builds an evtTabCargo event whose Id, cargo code and cargo name vary with numero, then
        /// signs it. Once it is signed, any later change to its text no longer matches the
        /// signature.
        /// </summary>
        private XmlElement EventoAssinado(int numero)
        {
            XmlElement evento = _servicoDeXml.TextoParaElemento(
                "<eSocial xmlns=\"http://www.esocial.gov.br/schema/evt/evtTabCargo/v02_04_02\"><evtTabCargo Id=\"" + Id(numero) + "\">" +
                "<ideEvento><tpAmb>2</tpAmb><procEmi>1</procEmi><verProc>1.0</verProc></ideEvento>" +
                "<ideEmpregador><tpInsc>1</tpInsc><nrInsc>12345678</nrInsc></ideEmpregador>" +
                "<infoCargo><inclusao><ideCargo><codCargo>C" + numero + "</codCargo><iniValid>2018-01</iniValid></ideCargo>" +
                "<dadosCargo><nmCargo>Cargo " + numero + "</nmCargo><codCBO>252105</codCBO></dadosCargo></inclusao></infoCargo></evtTabCargo></eSocial>");
            return _servicoDeXml.Assinar(evento, _certificado.Certificado, _certificado.ProvedorDeServicoDeCriptografia);
        }

        /// <summary>
        /// numero is padded to three digits, so Id(1) ends in 001 and Id(2) ends in 002. Different
        /// numbers give different event Ids within a lot.
        /// </summary>
        private static string Id(int numero) => "ID1123456780000002018010112000000" + numero.ToString("D3");

        /// <summary>
        /// Sends the events as one lot to the given environment and returns each event's parsed
        /// reply, in send order. The test fails if the send or the query is not answered with 201,
        /// or if the queried Ids differ from those sent.
        /// </summary>
        private RetornoEvento[] EnviarEConsultar(sbyte ambiente, params XmlElement[] eventos)
        {
            // Each call builds a new transmission in the client domain for this environment.
            IServicoDeTransmissao transmissao = _servicoWeb.Transmissao(ambiente);

            var envio = new EnvioLoteEventos();
            envio.envioLoteEventos.grupo = 1;
            envio.envioLoteEventos.ideEmpregador = new TIdeEmpregador() { tpInsc = 1, nrInsc = "12345678" };
            envio.envioLoteEventos.ideTransmissor = new TIdeTransmissor() { tpInsc = 1, nrInsc = "12345678000199" };
            // The Id is read from the first child of <eSocial>, which is the evt element, so the
            // lot entry and the signed event carry the same Id.
            foreach (XmlElement evento in eventos)
                envio.envioLoteEventos.eventos.evento.Add(new TArquivoEsocial() { Id = evento.FirstChild.Attributes["Id"].Value, Any = evento });

            // The lot goes out as text from GerarXmlTexto, and the reply text is deserialized into
            // the service's own RetornoEnvioLoteEventos class.
            var retornoDoEnvio = _servicoDeXmlDoeSocial.GerarObjeto<RetornoEnvioLoteEventos>(transmissao.Enviar(_servicoDeXmlDoeSocial.GerarXmlTexto(envio).Xml));
            Assert.Equal(201, retornoDoEnvio.retornoEnvioLoteEventos.status.cdResposta);
            Assert.Equal("12345678", retornoDoEnvio.retornoEnvioLoteEventos.ideEmpregador.nrInsc);

            var consulta = new ConsultaLoteEventos();
            // The query needs only the protocol returned by the send.
            consulta.consultaLoteEventos.protocoloEnvio = retornoDoEnvio.retornoEnvioLoteEventos.dadosRecepcaoLote.protocoloEnvio;
            var retorno = _servicoDeXmlDoeSocial.GerarObjeto<RetornoProcessamentoLote>(transmissao.Consultar(_servicoDeXmlDoeSocial.GerarXmlTexto(consulta).Xml));
            Assert.Equal(201, retorno.retornoProcessamentoLoteEventos.status.cdResposta);
            // Assert.Equal compares the two sequences element by element, so both the Ids and
            // their order must match.
            Assert.Equal(eventos.Select(e => e.FirstChild.Attributes["Id"].Value), retorno.retornoProcessamentoLoteEventos.retornoEventos.evento.Select(e => e.Id));

            // Each event's reply is an embedded XML node, and its OuterXml is parsed again into
            // RetornoEvento.
            return retorno.retornoProcessamentoLoteEventos.retornoEventos.evento
                .Select(e => _servicoDeXmlDoeSocial.GerarObjeto<RetornoEvento>(e.retornoEvento.OuterXml)).ToArray();
        }

        [Fact]
        public void LoteAssinadoEAceitoEAConsultaTrazUmReciboPorEvento()
        {
            // Sends two distinct events to environment 2. Each must be accepted with no
            // occurrences and a non-empty receipt number and hash.
            RetornoEvento[] retornos = EnviarEConsultar(2, EventoAssinado(1), EventoAssinado(2));

            Assert.All(retornos, r =>
            {
                Assert.Equal(201, r.retornoEvento.processamento.cdResposta);
                Assert.Empty(r.retornoEvento.processamento.ocorrencias);
                Assert.False(string.IsNullOrEmpty(r.retornoEvento.recibo.nrRecibo));
                Assert.False(string.IsNullOrEmpty(r.retornoEvento.recibo.hash));
                Assert.Equal(2, r.retornoEvento.recepcao.tpAmb);
            });
            Assert.NotEqual(retornos[0].retornoEvento.recibo.nrRecibo, retornos[1].retornoEvento.recibo.nrRecibo);
        }

        [Fact]
        public void EventoAlteradoDepoisDeAssinadoVoltaRejeitado()
        {
            XmlElement alterado = EventoAssinado(2);
            // The text is changed after Assinar. Event 1 in the same lot is still accepted, so
            // rejection applies to each event separately.
            alterado.GetElementsByTagName("nmCargo")[0].InnerText = "Cargo alterado";

            RetornoEvento[] retornos = EnviarEConsultar(2, EventoAssinado(1), alterado);

            Assert.Equal(201, retornos[0].retornoEvento.processamento.cdResposta);
            Assert.Equal(405, retornos[1].retornoEvento.processamento.cdResposta);
            Assert.Single(retornos[1].retornoEvento.processamento.ocorrencias);
            Assert.Null(retornos[1].retornoEvento.recibo.nrRecibo);
        }

        [Fact]
        public void AmbienteDeProducaoUsaOsServicosDeProducao()
        {
            // Single() also requires exactly one reply. The receipt must echo tpAmb 1.
            Assert.Equal(1, EnviarEConsultar(1, EventoAssinado(1)).Single().retornoEvento.recepcao.tpAmb);
        }
    }
}
