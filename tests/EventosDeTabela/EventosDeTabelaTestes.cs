/*
 * Table events S-1000 to S-1070 at every layout version, wired by Configuracao.Configure over the test database of
 * tests/Comum. Each case writes a pending event (RHESOCIALEVENTOS plus its RHESOCIALEVENTOS10xx row and child rows),
 * then EventoPendente (tests/Comum) does what ServicoDeLote does with it: the factory's service reads it, blocks it
 * (Editar) and maps the event read again to the eSocial XML of the version, serialized by ServicoDeXmlDoeSocial.
 * Configure reads RHVERSAOSISTEMASCOMPL once and adds its registry to the static ObjectFactory, so a change of
 * version updates the row, starts the container anew (ObjectFactory.Initialize) and configures again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Dominio.Base.Logs;
using Inicializador;
using StructureMap;
using Testes.Comum;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testes.EventosDeTabela
{
    /// <summary>
    /// All cases share one database and the static ObjectFactory, so they depend on the assembly
    /// attribute above that turns off parallel test runs.
    /// </summary>
    public class EventosDeTabelaTestes
    {
        /// <summary>
        /// Describes one event for the theory: where its operation element sits, which versions
        /// wire it, which rows to insert and which values must come back.
        /// </summary>
        private class EventoDeTabela
        {
            public string Operacao;        // path of the operation's parent element, from <eSocial>
            public string[] Versoes;       // RHVERSAOSISTEMASCOMPL values that wire the event
            public string[] Insercoes;     // the event row and its child rows: @p0 = id, @p1 = NovaValidadeIni
            public string[,] Ide;          // paths under the operation element and their values, every operation
            public string[,] Dados;        // the same, inclusão and alteração only (null: element absent)
        }

        /// <summary>
        /// Maps RHVERSAOSISTEMASCOMPL values to the layout suffix of the namespace. A case whose
        /// version has no entry here would throw KeyNotFoundException when the namespace is built.
        /// 1.1.0 is used only by S-1000.
        /// </summary>
        private static readonly Dictionary<string, string> Layouts = new Dictionary<string, string>
        {
            { "1.0.0", "v02_02_02" }, { "1.1.0", "v02_03_00" }, { "1.2.0", "v02_04_00" }, { "1.2.1", "v02_04_01" }
        };

        /// <summary>
        /// The version list shared by most events. It omits 1.1.0, so only S-1000 runs at that
        /// version, and S-1035 has its own list of 1.0.0 and 1.2.0.
        /// </summary>
        private static readonly string[] TodasAsVersoes = { "1.0.0", "1.2.0", "1.2.1" };

        /// <summary>
        /// Keyed by event code. The characters after "S-" name the event's own table, so S-1005
        /// gives RHESOCIALEVENTOS1005, the table EventoPendente checks for the block.
        /// </summary>
        private static readonly Dictionary<string, EventoDeTabela> Eventos = new Dictionary<string, EventoDeTabela>
        {
            ["S-1000"] = new EventoDeTabela
            {
                Operacao = "evtInfoEmpregador/infoEmpregador",
                Versoes = new[] { "1.0.0", "1.1.0", "1.2.0", "1.2.1" },
                Insercoes = new[] { "INSERT INTO RHESOCIALEVENTOS1000 (EVENTOESOCIAL, NOVAVALIDADEINI, INICIOVALIDADE, NOMECONTRIBUINTE, CLASSIFICTRIBUTARIA, NATUREZAJURIDICAESOCIAL, INDICATIVOCOOPERATIVA, INDICATIVOCONSTRUTORA, INDICDESONERAFOLHA, INDICOPCREGELETRON, MULTTABRUBRICAS, INDICENTEDUCBENEF, INDICEMPRTRABTEMP, SIGLAMINLEIISENCAO, NROCERTIFICADOISENCAO, DTEMISSAOCERTISENCAO, DTVENCTOCERTISENCAO, NOMECONTATOESOCIAL, CPFCONTATOESOCIAL, FONEFIXOCONTATO, EMAILCONTATO, NUMEROSIAFI, NOMEEFR, RPPSUFEF, RPPSCODIGOMUNICIPIOEF, RPPSORGAOPUBLICO, RPPSPODERSUBTETO, RPPSVALORSUBTETO, INDICSITUACAOESPECIAL) " +
                    "VALUES (@p0, @p1, '2018-01-01', 'Empresa Teste', '99', '2062', '0', '0', '0', '1', 'N', 'N', 'N', 'CEBAS', '123', '2018-01-01', '2020-12-31', 'Fulano', '12345678909', '1133334444', 'a@b.c', '123456', 'Ente', 'sp', '3550308', 'S', '1', 1234.56, '0')" },
                Ide = new[,] { { "idePeriodo/iniValid", "2018-01" } },
                Dados = new[,] { { "infoCadastro/nmRazao", "Empresa Teste" }, { "infoCadastro/dadosIsencao/ideMinLei", "CEBAS" }, { "infoCadastro/dadosIsencao/pagDou", null }, { "infoCadastro/infoOP/infoEnte/uf", "SP" } }
            },
            ["S-1005"] = new EventoDeTabela
            {
                Operacao = "evtTabEstab/infoEstab",
                Versoes = TodasAsVersoes,
                Insercoes = new[] {
                    "INSERT INTO RHESOCIALEVENTOS1005 (EVENTOESOCIAL, NOVAVALIDADEINI, INICIOVALIDADE, TIPOINSCRICAOESOCIAL, INSCRICAOESOCIAL, CNAEESOCIAL, ALIQUOTARATESTAB, OPCAOREGPONTOESOCIAL, INDICCONTRATAPRENDIZ, CONTRATAPRENDIZENTEDUC) VALUES (@p0, @p1, '2018-01-01', 1, '12345678000199', 6201501, 1, 1, 1, 'S')",
                    "INSERT INTO RHESOCIALEVENTOS1005ENTEDUC (EVENTOESOCIAL, INSCRICAOENTEDUC) VALUES (@p0, '11222333000181')" },
                Ide = new[,] { { "ideEstab/nrInsc", "12345678000199" }, { "ideEstab/iniValid", "2018-01" } },
                Dados = new[,] { { "dadosEstab/cnaePrep", "6201501" }, { "dadosEstab/aliqGilrat/aliqRat", "1" }, { "dadosEstab/aliqGilrat/fap", null }, { "dadosEstab/infoTrab/infoApr/infoEntEduc/nrInsc", "11222333000181" } }
            },
            ["S-1010"] = new EventoDeTabela
            {
                Operacao = "evtTabRubrica/infoRubrica",
                Versoes = TodasAsVersoes,
                Insercoes = new[] {
                    "INSERT INTO RHESOCIALEVENTOS1010 (EVENTOESOCIAL, NOVAVALIDADEINI, INICIOVALIDADE, RUBRICAESOCIAL, IDENTIFICACAOTABRUBRICA, DESCRICAORUBRICA, NATUREZARUBRICA, INDICATIVOTIPORUBRICA, INCIDPREVRUBRICA, INCIDIRRFRUBRICA, INCIDFGTSRUBRICA, INCIDCSRUBRICA, REPERCUTEDSR, REPERCUTE13SALARIO, REPERCUTEFERIAS, REPERCUTERESCISAO) VALUES (@p0, @p1, '2018-01-01', 'R001', 'TAB1', 'Salario', '1000', '1', '11', '11', '11', '00', 'S', 'S', 'S', 'S')",
                    "INSERT INTO RHESOCIALEVENTOS1010PROCCP (EVENTOESOCIAL, TIPOPROCESSOCP, NRPROCESSOESOCIALCP, EXTENSAODECISAOCP, CODIGOINDICSUSPPROC) VALUES (@p0, '1', '00000000000000000001', '1', '12345678901234')",
                    "INSERT INTO RHESOCIALEVENTOS1010PROCIRRF (EVENTOESOCIAL, NRPROCESSOESOCIALIRRF, CODIGOINDICSUSPPROC) VALUES (@p0, '00000000000000000002', '22345678901234')" },
                Ide = new[,] { { "ideRubrica/codRubr", "R001" }, { "ideRubrica/ideTabRubr", "TAB1" }, { "ideRubrica/iniValid", "2018-01" } },
                Dados = new[,] { { "dadosRubrica/dscRubr", "Salario" }, { "dadosRubrica/natRubr", "1000" }, { "dadosRubrica/ideProcessoCP/nrProc", "00000000000000000001" }, { "dadosRubrica/ideProcessoCP/codSusp", "12345678901234" }, { "dadosRubrica/ideProcessoIRRF/codSusp", "22345678901234" } }
            },
            ["S-1020"] = new EventoDeTabela
            {
                Operacao = "evtTabLotacao/infoLotacao",
                Versoes = TodasAsVersoes,
                Insercoes = new[] { "INSERT INTO RHESOCIALEVENTOS1020 (EVENTOESOCIAL, NOVAVALIDADEINI, INICIOVALIDADE, LOTACAOESOCIAL, TIPOLOTACAO, TIPOINSCRICAOLOTACAO, INSCRICAOLOTACAO, CODIGOFPAS, CODIGOTERCEIROS) VALUES (@p0, @p1, '2018-01-01', 'LOT01', '01', '1', '12345678000199', '515', '0115')" },
                Ide = new[,] { { "ideLotacao/codLotacao", "LOT01" }, { "ideLotacao/iniValid", "2018-01" } },
                Dados = new[,] { { "dadosLotacao/tpLotacao", "01" }, { "dadosLotacao/nrInsc", "12345678000199" }, { "dadosLotacao/fpasLotacao/fpas", "515" }, { "dadosLotacao/fpasLotacao/codTercs", "0115" } }
            },
            ["S-1030"] = new EventoDeTabela
            {
                Operacao = "evtTabCargo/infoCargo",
                Versoes = TodasAsVersoes,
                Insercoes = new[] { "INSERT INTO RHESOCIALEVENTOS1030 (EVENTOESOCIAL, NOVAVALIDADEINI, INICIOVALIDADE, CARGOESOCIAL, DESCRICAOCARGO, CBOESOCIAL, ACUMULACAODECARGOS, CONTAGEMTEMPOESPECIAL, CARGODEDICEXCLUSIVA, NRLEICARGO, DATALEICARGO, SITUACAOLEICARGO) VALUES (@p0, @p1, '2018-01-01', 'CAR01', 'Analista', '252105', 1, 1, 'N', '123/2010', '2010-05-03', 1)" },
                Ide = new[,] { { "ideCargo/codCargo", "CAR01" }, { "ideCargo/iniValid", "2018-01" } },
                Dados = new[,] { { "dadosCargo/nmCargo", "Analista" }, { "dadosCargo/codCBO", "252105" }, { "dadosCargo/cargoPublico/leiCargo/nrLei", "123/2010" }, { "dadosCargo/cargoPublico/leiCargo/dtLei", "2010-05-03" } }
            },
            ["S-1035"] = new EventoDeTabela
            {
                Operacao = "evtTabCarreira/infoCarreira",
                Versoes = new[] { "1.0.0", "1.2.0" },
                Insercoes = new[] { "INSERT INTO RHESOCIALEVENTOS1035 (EVENTOESOCIAL, NOVAVALIDADEINI, INICIOVALIDADE, CARREIRAPUBLICAESOCIAL, DESCRICAO100, LEIORIGEMCARREIRA, DATALEICARREIRA, SITUACAOLEICARREIRA) VALUES (@p0, @p1, '2018-01-01', 'CARR1', 'Carreira', '99/2001', '2001-02-03', 2)" },
                Ide = new[,] { { "ideCarreira/codCarreira", "CARR1" }, { "ideCarreira/iniValid", "2018-01" } },
                Dados = new[,] { { "dadosCarreira/dscCarreira", "Carreira" }, { "dadosCarreira/leiCarr", "99/2001" }, { "dadosCarreira/dtLeiCarr", "2001-02-03" }, { "dadosCarreira/sitCarr", "2" } }
            },
            ["S-1040"] = new EventoDeTabela
            {
                Operacao = "evtTabFuncao/infoFuncao",
                Versoes = TodasAsVersoes,
                Insercoes = new[] { "INSERT INTO RHESOCIALEVENTOS1040 (EVENTOESOCIAL, NOVAVALIDADEINI, INICIOVALIDADE, FUNCAOESOCIAL, DESCRICAOFUNCAO, CBOESOCIAL) VALUES (@p0, @p1, '2018-01-01', 'FUN01', 'Chefe', '252105')" },
                Ide = new[,] { { "ideFuncao/codFuncao", "FUN01" }, { "ideFuncao/iniValid", "2018-01" } },
                Dados = new[,] { { "dadosFuncao/dscFuncao", "Chefe" }, { "dadosFuncao/codCBO", "252105" } }
            },
            ["S-1050"] = new EventoDeTabela
            {
                Operacao = "evtTabHorTur/infoHorContratual",
                Versoes = TodasAsVersoes,
                Insercoes = new[] {
                    "INSERT INTO RHESOCIALEVENTOS1050 (EVENTOESOCIAL, NOVAVALIDADEINI, INICIOVALIDADE, HORARIOESOCIAL, HORAENTRADAESOCIAL, HORASAIDAESOCIAL, DURACAOJORNADAESOCIAL, HORPERMITEFLEXIBILIDADE) VALUES (@p0, @p1, '2018-01-01', 'HOR01', 800, 1700, 480, 'N')",
                    "INSERT INTO RHESOCIALEVENTOS1050INTERVALOS (EVENTOESOCIAL, TIPOINTERVALOESOCIAL, DURACAOINTERVALO, INICIOINTERVALO, TERMINOINTERVALO) VALUES (@p0, '1', 60, 1200, 1300)" },
                Ide = new[,] { { "ideHorContratual/codHorContrat", "HOR01" }, { "ideHorContratual/iniValid", "2018-01" } },
                Dados = new[,] { { "dadosHorContratual/hrEntr", "0800" }, { "dadosHorContratual/hrSaida", "1700" }, { "dadosHorContratual/durJornada", "480" }, { "dadosHorContratual/horarioIntervalo/iniInterv", "1200" } }
            },
            ["S-1070"] = new EventoDeTabela
            {
                Operacao = "evtTabProcesso/infoProcesso",
                Versoes = TodasAsVersoes,
                Insercoes = new[] {
                    "INSERT INTO RHESOCIALEVENTOS1070 (EVENTOESOCIAL, NOVAVALIDADEINI, INICIOVALIDADE, TIPOPROCESSOESOCIAL, NRPROCESSOESOCIAL, INDICATIVOAUTORIA, INDICMATERIAPROCESSO, UFVARA, CODIGOMUNICIPIOIBGE, IDENTIFICACAOVARA) VALUES (@p0, @p1, '2018-01-01', '2', '12345678901234567890', '1', '1', 'SP', '3550308', '12')",
                    "INSERT INTO RHESOCIALEVENTOS1070INFOSUSP (EVENTOESOCIAL, CODIGOINDICSUSPPROC, INDICATIVODECISAO, DATADECISAO, INDICATIVODEPOSITO) VALUES (@p0, '1', '01', '2018-02-03', 'N')" },
                Ide = new[,] { { "ideProcesso/tpProc", "2" }, { "ideProcesso/nrProc", "12345678901234567890" }, { "ideProcesso/iniValid", "2018-01" } },
                Dados = new[,] { { "dadosProc/dadosProcJud/ufVara", "SP" }, { "dadosProc/dadosProcJud/codMunic", "3550308" }, { "dadosProc/infoSusp/indSusp", "01" }, { "dadosProc/infoSusp/dtDecisao", "2018-02-03" } }
            },
        };

        // Operations: inclusão, alteração without and with a new validity, exclusão.
        public static IEnumerable<object[]> Casos() =>
            from evento in Eventos
            from versao in evento.Value.Versoes
            from operacao in new[] { "01", "02", "02+novaValidade", "03" }
            select new object[] { evento.Key, versao, operacao };

        /// <summary>
        /// The version the static ObjectFactory is configured for. It is null before the first
        /// configuration and while a change is in progress, so a failure partway through forces a
        /// full reconfiguration on the next case.
        /// </summary>
        private static string _versaoConfigurada;
        /// <summary>
        /// Makes sure the RHEMPRESAS and RHESOCIALINFEMPREGADOR rows for E1 are inserted only on
        /// the first call.
        /// </summary>
        private static bool _semeado;

        /// <summary>
        /// Called at the start of each case. It rebuilds the container only when the version
        /// differs from the last one configured, so consecutive cases of one version reuse it.
        /// </summary>
        private static void Configurar(string versao)
        {
            // Runs for every case, before the seed rows and before the version check.
            AmbienteDeTeste.Preparar(versaoDoServico: versao);
            if (!_semeado)
            {
                _semeado = true;
                AmbienteDeTeste.Executar("INSERT INTO RHEMPRESAS (EMPRESA, TIPOINSCREMPREGADOR, INSCRICAOEMPREGADOR, DATAINICIOESOCIAL) VALUES ('E1', 1, '12345678000199', '2018-01-01')");
                AmbienteDeTeste.Executar("INSERT INTO RHESOCIALINFEMPREGADOR (EMPRESA, INICIOVALIDADE, NATUREZAJURIDICAESOCIAL) VALUES ('E1', '2018-01-01', '2062')");
            }
            if (_versaoConfigurada == versao)
                return;

            // Encerrar is called on the log agent of the container about to be replaced. It is
            // skipped on the first configuration, when no container has been configured yet.
            if (_versaoConfigurada != null)
                ObjectFactory.GetInstance<IAgenteDeLog>().Encerrar();
            _versaoConfigurada = null;
            // Configure reads this row, so it must be updated before Configure runs.
            AmbienteDeTeste.Executar("UPDATE RHVERSAOSISTEMASCOMPL SET VERSAOSISTEMA = @p0 WHERE NOMESISTEMA = 'ServicoDoeSocial'", versao);
            // An empty Initialize discards the previous registrations, so Configure registers the
            // new version's services from scratch.
            ObjectFactory.Initialize(i => { });
            Configuracao.Configure();
            // Set only after Configure returns, so an exception from Configure leaves it null.
            _versaoConfigurada = versao;
        }

        [Theory]
        [MemberData(nameof(Casos))]
        public void EventoPendenteEBloqueadoEMapeadoParaOXmlDaVersao(string tipo, string versao, string operacao)
        {
            // Must come first, because the services the case uses depend on the configured
            // version.
            Configurar(versao);
            EventoDeTabela dados = Eventos[tipo];
            // For example, S-1005 at 1.2.0 with 02+novaValidade gives ID1005V120O02N, while 01
            // gives ID1005V120O01. Each event, version and operation therefore gets a different
            // id.
            string id = string.Format("ID{0}V{1}O{2}", tipo.Substring(2), versao.Replace(".", ""), operacao.Length > 2 ? "02N" : operacao);
            // Only the first two characters of the operation are stored, so both alteração
            // variants insert 02. BLOQUEIOEVENTOESOCIAL starts at 1, and BloquearEMapear expects 2
            // after Editar.
            AmbienteDeTeste.Executar(
                "INSERT INTO RHESOCIALEVENTOS (EVENTOESOCIAL, TIPOEVENTOESOCIAL, TIPOOPERACAOESOCIAL, SITUACAOESOCIAL, DATAHORAGERACAO, OPERADORGERACAO, EMPRESA, BLOQUEIOEVENTOESOCIAL, REGISTROEXCLUIDOESOCIAL, PRIORIDADEEVENTOESOCIAL) " +
                "VALUES (@p0, @p1, @p2, '02', CURRENT_TIMESTAMP, 'RH', 'E1', '1', 0, 1)", id, tipo, operacao.Substring(0, 2));
            // Every statement is given @p0 = id and @p1 = NovaValidadeIni. @p1 is 2019-03-01 only
            // for 02+novaValidade and null otherwise, and the child-row statements reference only
            // @p0.
            foreach (string insercao in dados.Insercoes)
                AmbienteDeTeste.Executar(insercao, id, operacao.Length > 2 ? new DateTime(2019, 3, 1) : (DateTime?)null);

            XmlElement xml = EventoPendente.BloquearEMapear(tipo, id);

            // The namespace is the evt element name plus the version's layout. For example,
            // evtTabEstab at 1.2.0 gives .../evt/evtTabEstab/v02_04_00.
            string ns = "http://www.esocial.gov.br/schema/evt/" + dados.Operacao.Split('/')[0] + "/" + Layouts[versao];
            // The elements are in a default namespace, so XPath needs the prefix e bound to it to
            // match them.
            var nsm = new XmlNamespaceManager(new NameTable());
            nsm.AddNamespace("e", ns);
            // Prefixes every step of a relative path with e:, so ideEstab/iniValid becomes
            // e:ideEstab/e:iniValid. It returns null when the node is missing.
            string Valor(XmlNode no, string caminho) => no.SelectSingleNode("e:" + caminho.Replace("/", "/e:"), nsm)?.InnerText;

            Assert.Equal("eSocial", xml.LocalName);
            Assert.Equal(ns, xml.NamespaceURI);
            XmlNode evt = xml.SelectSingleNode("e:" + dados.Operacao.Split('/')[0], nsm);
            Assert.Equal(id, evt.Attributes["Id"].Value);
            // The expected number is the first eight digits of the inscription 12345678000199
            // seeded in RHEMPRESAS.
            Assert.Equal("12345678", Valor(evt, "ideEmpregador/nrInsc"));

            // 01 selects inclusao, 03 selects exclusao, and both 02 variants select alteracao.
            string elemento = operacao == "01" ? "inclusao" : operacao == "03" ? "exclusao" : "alteracao";
            XmlNode item = xml.SelectSingleNode("e:" + dados.Operacao.Replace("/", "/e:") + "/e:" + elemento, nsm);
            Assert.NotNull(item);
            // The Ide values are checked for every operation, exclusão included.
            for (int i = 0; i < dados.Ide.GetLength(0); i++)
                Assert.Equal(dados.Ide[i, 1], Valor(item, dados.Ide[i, 0]));
            // Dados are skipped for exclusão. A null entry requires the element to be absent,
            // because Valor returns null for a missing node.
            if (operacao != "03")
                for (int i = 0; i < dados.Dados.GetLength(0); i++)
                    Assert.Equal(dados.Dados[i, 1], Valor(item, dados.Dados[i, 0]));
            // novaValidade must be 2019-03 (from the inserted 2019-03-01) for 02+novaValidade, and
            // absent for plain 02.
            if (elemento == "alteracao")
                Assert.Equal(operacao.Length > 2 ? "2019-03" : null, Valor(item, "novaValidade"));
        }
    }
}
