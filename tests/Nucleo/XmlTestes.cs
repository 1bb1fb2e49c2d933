using Dominio.Base.Xml.Servicos;
using StructureMap;
using Xunit;

namespace Testes.Nucleo
{
    public class XmlTestes
    {
        public XmlTestes()
        {
            Nucleo.Configurar();
        }

        [Fact]
        public void TextoDoEventoChegaAoXmlComoEscritoSemEspacosNasPontas()
        {
            var servicoDeXml = ObjectFactory.GetInstance<IServicoDeXmlDoeSocial>();
            var evento = new EventoDeTeste { evtTeste = new EvtTeste { Id = "ID1", nrInsc = "  D'AVILA \"FILHO\" & CIA " } };

            var xml = servicoDeXml.GerarXmlTexto(evento).Xml;

            Assert.Equal("D'AVILA \"FILHO\" & CIA", servicoDeXml.GerarObjeto<EventoDeTeste>(xml).evtTeste.nrInsc);
        }
    }
}
