/*
 * Checks the digital certificate service and batch event signing against a real test certificate.
 * Atualizar fills RHESOCIALCERTIFICADOSDIGITAIS from the user store, and
 * RHESOCIALEMPRESACERTIFICADO binds a company to a thumbprint. Carregar then loads that company's
 * certificate, and the batch mapping signs each event with it. Separate tests check that an
 * elliptic-curve certificate is not imported and that an A3 certificate without a PIN fails to
 * load.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using Dominio.Base.Assinatura.Servicos;
using Dominio.Base.Lotes.Servicos;
using Dominio.Base.Xml.Servicos;
using StructureMap;
using Testes.Comum;
using Xunit;

namespace Testes.Nucleo
{
    // Needs the test certificate of scripts/certificado.sh in Mono's store "MY".
    public class AssinaturaTestes
    {
        /// <summary>
        /// Nucleo.Configurar and Nucleo.Limpar run before every test, because xUnit makes a new
        /// instance for each test.
        /// </summary>
        public AssinaturaTestes()
        {
            Nucleo.Configurar();
            Nucleo.Limpar();
        }

        /// <summary>
        /// Rebuilds a SignedXml from the first XML-DSig Signature element, so each call checks the
        /// document as it is at that moment. A document without a Signature element makes LoadXml
        /// fail.
        /// </summary>
        private static SignedXml Assinatura(XmlDocument documento)
        {
            var assinatura = new SignedXml(documento);
            assinatura.LoadXml((XmlElement)documento.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            return assinatura;
        }

        [Fact]
        public void EventosDoLoteSaemAssinadosPeloCertificadoDaEmpresaEAAssinaturaConfere()
        {
            var servicoDeCertificado = ObjectFactory.GetInstance<IServicoDeCertificadoDigital>();
            servicoDeCertificado.Atualizar();
            var certificado = AmbienteDeTeste.Consultar(
                "SELECT IMPRESSAODIGITALCERTIFICADO, LOCALIZACAOCERTIFICADO, TIPOCERTIFICADO FROM RHESOCIALCERTIFICADOSDIGITAIS WHERE EMITIDOPARACERTIFICADO LIKE '%Empresa de Teste do eSocial%'").Rows[0];
            Assert.Equal("Usuário Corrente", certificado[1]);
            Assert.Equal("A1", certificado[2]);
            // Deleting all bindings first leaves E1 as the only company, bound to this
            // certificate's thumbprint.
            AmbienteDeTeste.Executar("DELETE FROM RHESOCIALEMPRESACERTIFICADO");
            AmbienteDeTeste.Executar("INSERT INTO RHESOCIALEMPRESACERTIFICADO VALUES ('E1', @p0)", certificado[0]);
            var ids = new[] { Nucleo.InserirEvento(1, "S-1005", "E1"), Nucleo.InserirEvento(2, "S-1005", "E1") };
            var servicoDeLote = ObjectFactory.GetInstance<IServicoDeLote>();
            var lote = servicoDeLote.ObterNovoLote();

            Assert.True(servicoDeCertificado.Carregar("E1"));
            var envio = servicoDeLote.MapearEnvioDeLoteDeEventos(lote);

            Assert.Equal(1, envio.envioLoteEventos.grupo);
            // Order is ignored; only the set of event ids in the envelope must match.
            Assert.Equal(ids.OrderBy(x => x), envio.envioLoteEventos.eventos.evento.Select(e => e.Id).OrderBy(x => x));
            foreach (var evento in envio.envioLoteEventos.eventos.evento)
            {
                var documento = new XmlDocument { PreserveWhitespace = true };
                documento.LoadXml(evento.Any.OuterXml);
                // The signed element is the first child of the event document's root, and it
                // carries the event id.
                Assert.Equal(evento.Id, documento.DocumentElement.FirstChild.Attributes["Id"].Value);
                Assert.Equal("http://www.w3.org/2001/04/xmldsig-more#rsa-sha256", Assinatura(documento).SignatureMethod);
                // The true argument checks the signature value alone, without building the
                // certificate chain.
                Assert.True(Assinatura(documento).CheckSignature(servicoDeCertificado.Certificado, true));
                // Changing the signed element's Id after signing must make the check fail, which
                // shows the signature depends on it.
                documento.DocumentElement.FirstChild.Attributes["Id"].Value = "ID0";
                Assert.False(Assinatura(documento).CheckSignature(servicoDeCertificado.Certificado, true));
            }
            string lotexml = ObjectFactory.GetInstance<IServicoDeXml>().Serializar(envio);
            // The serialized envelope must carry the lot namespace and the employer's registration
            // number.
            Assert.Contains("xmlns=\"http://www.esocial.gov.br/schema/lote/eventos/envio/v1_1_1\"", lotexml);
            Assert.Contains("<nrInsc>12345678</nrInsc>", lotexml);
        }

        [Fact]
        public void CertificadoDeCurvaElipticaNoRepositorioFicaDeForaDaAtualizacao()
        {
            // Loaded from the PEM file next to the tests, and placed in the current user's store
            // only for the Atualizar call.
            var curvaEliptica = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CurvaEliptica.pem"));
            using (var store = new X509Store(StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Add(curvaEliptica);
                try
                {
                    ObjectFactory.GetInstance<IServicoDeCertificadoDigital>().Atualizar();
                }
                finally
                {
                    // Removing it in finally keeps the certificate out of the store for later
                    // tests, even when Atualizar throws.
                    store.Remove(curvaEliptica);
                }
            }

            const string consulta = "SELECT COUNT(*) FROM RHESOCIALCERTIFICADOSDIGITAIS WHERE EMITIDOPARACERTIFICADO LIKE ";
            // The test certificate must appear exactly once, and the elliptic-curve one not at
            // all.
            Assert.Equal(1, Convert.ToInt32(AmbienteDeTeste.Consultar(consulta + "'%Empresa de Teste do eSocial%'").Rows[0][0]));
            Assert.Equal(0, Convert.ToInt32(AmbienteDeTeste.Consultar(consulta + "'%Curva Eliptica%'").Rows[0][0]));
        }

        [Fact]
        public void CertificadoA3SemPinNaoDaAChaveEACargaFalha()
        {
            var servicoDeCertificado = ObjectFactory.GetInstance<IServicoDeCertificadoDigital>();
            servicoDeCertificado.Atualizar();
            const string certificadoDeTeste = " WHERE EMITIDOPARACERTIFICADO LIKE '%Empresa de Teste do eSocial%'";
            AmbienteDeTeste.Executar("DELETE FROM RHESOCIALEMPRESACERTIFICADO");
            AmbienteDeTeste.Executar("INSERT INTO RHESOCIALEMPRESACERTIFICADO VALUES ('E1', @p0)", AmbienteDeTeste.Consultar("SELECT IMPRESSAODIGITALCERTIFICADO FROM RHESOCIALCERTIFICADOSDIGITAIS" + certificadoDeTeste).Rows[0][0]);
            // Turns the test certificate into an A3 with no PIN, then restores A1 in finally so
            // other tests can still load it.
            AmbienteDeTeste.Executar("UPDATE RHESOCIALCERTIFICADOSDIGITAIS SET TIPOCERTIFICADO = 'A3', SENHAPINCERTIFICADO = NULL" + certificadoDeTeste);
            try
            {
                Assert.False(servicoDeCertificado.Carregar("E1"));
                // A failed load must leave no crypto provider behind.
                Assert.Null(servicoDeCertificado.ProvedorDeServicoDeCriptografia);
            }
            finally
            {
                AmbienteDeTeste.Executar("UPDATE RHESOCIALCERTIFICADOSDIGITAIS SET TIPOCERTIFICADO = 'A1'" + certificadoDeTeste);
            }
        }
    }
}
