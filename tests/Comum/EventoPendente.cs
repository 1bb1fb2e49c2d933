/*
 * What ServicoDeLote does with a pending event, shared by the event tests: the factory's service (IFabricaDeServico,
 * wired by Configuracao.Configure) reads it, blocks it (Editar, checked in RHESOCIALEVENTOS and in the event's own
 * RHESOCIALEVENTOSxxxx table) and maps the event read again to its eSocial XML, serialized by ServicoDeXmlDoeSocial.
 */
using System.Xml;
using Dominio;
using Dominio.Base.Extensoes;
using Dominio.Base.TiposComplexos;
using Dominio.Base.Xml.Servicos;
using StructureMap;
using Xunit;

namespace Testes.Comum
{
    public static class EventoPendente
    {
        public static XmlElement BloquearEMapear(string tipo, string id)
        {
            dynamic servicoDeEvento = ObjectFactory.GetInstance<IFabricaDeServico>().CriarInstancia(tipo.ObterEnumeradorPeloValor<EnumeradorDeTipoDeEventoeSocial>());
            dynamic evento = servicoDeEvento.ObterPorId(id);
            evento.BloqueioEventoeSocial = EnumeradorDeBloqueioEventoeSocial.Bloqueado;
            servicoDeEvento.Editar(evento);

            Assert.Equal("2", AmbienteDeTeste.Consultar("SELECT BLOQUEIOEVENTOESOCIAL FROM RHESOCIALEVENTOS WHERE EVENTOESOCIAL = @p0", id).Rows[0][0]);
            Assert.Equal("2", AmbienteDeTeste.Consultar("SELECT BLOQUEIOEVENTOESOCIAL FROM RHESOCIALEVENTOS" + tipo.Substring(2) + " WHERE EVENTOESOCIAL = @p0", id).Rows[0][0]);

            evento = servicoDeEvento.ObterPorId(id);
            return ObjectFactory.GetInstance<IServicoDeXmlDoeSocial>().GerarXmlElemento(servicoDeEvento.MapearEventoeSocial(evento)).Xml;
        }
    }
}
