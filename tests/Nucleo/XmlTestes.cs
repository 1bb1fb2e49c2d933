/*
 * Gets the XML service from the StructureMap container that Nucleo.Configurar sets up, turns an
 * employer-information event into XML text and reads it back, expecting apostrophes, double quotes
 * and an ampersand to survive the round trip and the surrounding spaces to be gone.
 */
using Dominio.Base.Xml.Servicos;
using Dominio.InformacoesDoEmpregador.Versao_2_4_01.EntidadesDoeSocial;
using StructureMap;
using Xunit;

namespace Testes.Nucleo
{
    public class XmlTestes
    {
        public XmlTestes()
        {
            // Configurar runs for every test instance, but its static flag means the database rows
            // are inserted only once.
            Nucleo.Configurar();
        }

        [Fact]
        public void TextoDoEventoChegaAoXmlComoEscritoSemEspacosNasPontas()
        {
            var servicoDeXml = ObjectFactory.GetInstance<IServicoDeXmlDoeSocial>();
            var evento = new EventoDoeSocialDeInformacoesDoEmpregador();
            evento.evtInfoEmpregador.ideEmpregador.nrInsc = "  D'AVILA \"FILHO\" & CIA ";

            var xml = servicoDeXml.GerarXmlTexto(evento).Xml;

            Assert.Equal("D'AVILA \"FILHO\" & CIA", servicoDeXml.GerarObjeto<EventoDoeSocialDeInformacoesDoEmpregador>(xml).evtInfoEmpregador.ideEmpregador.nrInsc);
        }
    }
}
