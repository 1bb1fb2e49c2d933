/*
 * The core wired by Configuracao.Configure (Inicializador) with RHVERSAOSISTEMASCOMPL = 1.2.1 over the test
 * database of tests/Comum; IFabricaDeServico is the layout's factory, so each pending event gets its own
 * RHESOCIALEVENTOS1000 / RHESOCIALEVENTOS1005 row too.
 */
using Inicializador;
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
            AmbienteDeTeste.Preparar(tamanhoDoPacoteDeEventos: 2, versaoDoServico: "1.2.1");
            if (configurado)
                return;
            configurado = true;

            Configuracao.Configure();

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
            foreach (var tabela in new[] { "RHESOCIALLOTEEVENTOOCORRENCIAS", "RHESOCIALLOTEOCORRENCIAS", "RHESOCIALLOTEEVENTOS", "RHESOCIALLOTES", "RHESOCIALEVENTOS1000", "RHESOCIALEVENTOS1005", "RHESOCIALEVENTOS", "RHESOCIALLOGSERVICO" })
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
            AmbienteDeTeste.Executar(tipo == "S-1000"
                ? "INSERT INTO RHESOCIALEVENTOS1000 (EVENTOESOCIAL, INICIOVALIDADE, NOMECONTRIBUINTE, CLASSIFICTRIBUTARIA) VALUES (@p0, '2018-01-01', 'Empresa Teste', '99')"
                : "INSERT INTO RHESOCIALEVENTOS1005 (EVENTOESOCIAL, INICIOVALIDADE, TIPOINSCRICAOESOCIAL, INSCRICAOESOCIAL, CNAEESOCIAL, ALIQUOTARATESTAB, OPCAOREGPONTOESOCIAL, INDICCONTRATAPRENDIZ) " +
                  "VALUES (@p0, '2018-01-01', 1, '12345678000199', 6201501, 1, 1, 0)", id);
            return id;
        }
    }
}
