/*
 * The core wired the way 010_Inicializador/src/Configuracao.cs wires it (Configuracao.Configure is not in
 * the build yet), over the test database of tests/Comum. No per-event folder is in the build yet, so
 * IFabricaDeServico is FabricaDeTeste: the generic ServicoDeEvento over a RepositorioDeEvento of the
 * common event table, registered for S-1000 and S-1005.
 */
using System;
using System.Xml.Serialization;
using Dados.Base.Assinatura.Repositorios;
using Dados.Base.Dados;
using Dados.Base.Facilidades;
using Dados.Base.Fabricas.Provedores;
using Dados.Base.Logs;
using Dados.Repositorios.Eventos;
using Dados.Repositorios.Lotes;
using Dominio;
using Dominio.Base;
using Dominio.Base.Assinatura.Repositorios;
using Dominio.Base.Assinatura.Servicos;
using Dominio.Base.Configuracoes;
using Dominio.Base.Dados;
using Dominio.Base.Eventos.Entidades;
using Dominio.Base.Eventos.Servicos;
using Dominio.Base.Facilidades;
using Dominio.Base.Logs;
using Dominio.Base.Lotes.Repositorios;
using Dominio.Base.Lotes.Servicos;
using Dominio.Base.TiposComplexos;
using Dominio.Base.Xml.Servicos;
using StructureMap;
using Testes.Comum;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testes.Nucleo
{
    public static class Nucleo
    {
        private static bool configurado;

        public static void Configurar()
        {
            AmbienteDeTeste.Preparar(tamanhoDoPacoteDeEventos: 2);
            if (configurado)
                return;
            configurado = true;

            ObjectFactory.Configure(i =>
            {
                i.For<IFabricaProvedor>().Use<FabricaProvedorFirebird>();
                i.For<ConfiguracaoDaAplicacao>().Singleton().Use<ConfiguracaoDaAplicacao>();
                i.For<IServicoDeDados>().Singleton().Use<ServicoDeDados>();
                i.For<IServicoDeXml>().Singleton().Use<ServicoDeXml>();
                i.For<IRepositorioDeLogDeBancoDeDados>().Singleton().Use<RepositorioDeLogDeBancoDeDados>();
                i.For<IAgenteDeLogBancoDeDados>().Singleton().Use<AgenteDeLogBancoDeDados>();
                i.For<IAgenteDeLogHtml>().Singleton().Use<AgenteDeLogHtml>();
                i.For<IAgenteDeLog>().Singleton().Use<AgenteDeLog>();
                i.For<IServicoDeInformacoesComuns>().Singleton().Use<ServicoDeInformacoesComuns>();
                i.For<IRepositorioDeLote>().Use<RepositorioDeLote>();
                i.For<IServicoDeLote>().Use<ServicoDeLote>();
                i.For<IRepositorioDeCertificadoDigital>().Singleton().Use<RepositorioDeCertificadoDigital>();
                i.For<IServicoDeCertificadoDigital>().Singleton().Use<ServicoDeCertificadoDigital>();
                i.For<IServicoDeXmlDoeSocial>().Use<ServicoDeXmlDoeSocial>();
                i.For<IFabricaDeServico>().Singleton().Use<FabricaDeTeste>();
            });
            ObjectFactory.GetInstance<IAgenteDeLog>().Diretorio = ObjectFactory.GetInstance<ConfiguracaoDaAplicacao>().UserSettings.DiretorioDeLogs;

            // E1: CNPJ whose legal nature sends the CNPJ root; E2: full CNPJ and its own transmitter.
            AmbienteDeTeste.Executar("INSERT INTO RHEMPRESAS VALUES ('E1', 1, '12345678000190', '2018-01-01')");
            AmbienteDeTeste.Executar("INSERT INTO RHESOCIALINFEMPREGADOR VALUES ('E1', '2018-01-01', '2062')");
            AmbienteDeTeste.Executar("INSERT INTO RHEMPRESAS VALUES ('E2', 1, '98765432000110', '2018-01-01')");
            AmbienteDeTeste.Executar("INSERT INTO RHESOCIALINFEMPREGADOR VALUES ('E2', '2018-01-01', '1015')");
            AmbienteDeTeste.Executar("INSERT INTO RHTRANSMISSORES VALUES ('E2', '11222333000181', 1)");
        }

        /// <summary> Empties the event and lot tables. </summary>
        public static void Limpar()
        {
            foreach (var tabela in new[] { "RHESOCIALLOTEEVENTOOCORRENCIAS", "RHESOCIALLOTEOCORRENCIAS", "RHESOCIALLOTEEVENTOS", "RHESOCIALLOTES", "RHESOCIALEVENTOS", "RHESOCIALLOGSERVICO" })
                AmbienteDeTeste.Executar("DELETE FROM " + tabela);
        }

        /// <summary> An event as the HR system leaves it ready to send, unless told otherwise. </summary>
        public static string InserirEvento(int numero, string tipo, string empresa, int prioridade = 1, string situacao = "02",
            string bloqueio = "1", string lote = null, string situacaoProc = null, int excluido = 0)
        {
            string id = "ID" + numero.ToString("D34");
            AmbienteDeTeste.Executar(
                "INSERT INTO RHESOCIALEVENTOS (EVENTOESOCIAL, TIPOEVENTOESOCIAL, TIPOOPERACAOESOCIAL, SITUACAOESOCIAL, EMPRESA, " +
                "BLOQUEIOEVENTOESOCIAL, SITUACAOPROCESOCIAL, REGISTROEXCLUIDOESOCIAL, LOTEESOCIAL, PRIORIDADEEVENTOESOCIAL) " +
                "VALUES (@p0, @p1, '01', @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                id, tipo, situacao, empresa, bloqueio, situacaoProc, excluido, lote, prioridade);
            return id;
        }
    }

    public class FabricaDeTeste : FabricaDeServicoBase, IFabricaDeServico
    {
        public FabricaDeTeste()
        {
            Adicionar(Configurar<ServicoDeEvento<RepositorioDeEventoDeTeste, Evento, EventoDeTeste>>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeInformacoesDoEmpregador));
            Adicionar(Configurar<ServicoDeEvento<RepositorioDeEventoDeTeste, Evento, EventoDeTeste>>(EnumeradorDeTipoDeEventoeSocial.EventoDeTabelaDeEstabelecimento));
        }
    }

    public class RepositorioDeEventoDeTeste : RepositorioDeEvento<Evento, EventoDeTeste>
    {
        public override EventoDeTeste MapearEventoParaEventoDoeSocial(Evento Evento)
        {
            return new EventoDeTeste { evtTeste = new EvtTeste { Id = Evento.EventoeSocial, nrInsc = Evento.NumeroDeInscricaoDoEmpregador } };
        }
    }

    [Serializable]
    [XmlRoot(ElementName = "eSocial", Namespace = EventoDeTeste.Ns)]
    [XmlType(AnonymousType = true, Namespace = EventoDeTeste.Ns)]
    public class EventoDeTeste : EventoDoeSocial
    {
        public const string Ns = "http://www.esocial.gov.br/schema/evt/evtTeste/v1";

        public EvtTeste evtTeste { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = EventoDeTeste.Ns)]
    public class EvtTeste
    {
        [XmlAttribute]
        public string Id { get; set; }

        public string nrInsc { get; set; }
    }
}
