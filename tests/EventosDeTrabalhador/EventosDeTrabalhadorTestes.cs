/*
 * Worker events S-2100 to S-3000, S-1200 and S-1202 (layout 2_2_02), wired by Configuracao.Configure with
 * RHVERSAOSISTEMASCOMPL = 1.0.0 over the test database of tests/Comum. Each test writes a pending event
 * (RHESOCIALEVENTOS plus its own row and child rows), then EventoPendente (tests/Comum) does what ServicoDeLote
 * does with it: the factory's service reads it, blocks it (Editar) and maps the event read again to its eSocial XML,
 * serialized by ServicoDeXmlDoeSocial. The asserted paths lie under the event element; [n] picks the n-th repeated group.
 */
using System.Xml;
using Inicializador;
using Testes.Comum;
using Xunit;

namespace Testes.EventosDeTrabalhador
{
    /// <summary>
    /// Every test runs against the container configured for version 1.0.0 and the single company
    /// E1. Processar holds the shared steps, so each test gives only its own rows and the paths it
    /// expects.
    /// </summary>
    public class EventosDeTrabalhadorTestes
    {
        /// <summary>
        /// Static, so the seed rows and Configure run only once, even though xUnit creates a new
        /// instance of the class for every test.
        /// </summary>
        private static bool _configurado;

        /// <summary>
        /// Runs before each test. Preparar runs every time, while the company rows and Configure
        /// are done only on the first call.
        /// </summary>
        public EventosDeTrabalhadorTestes()
        {
            AmbienteDeTeste.Preparar(versaoDoServico: "1.0.0");
            if (_configurado)
                return;
            _configurado = true;
            // Legal nature 2062: the employer is identified by the CNPJ root.
            AmbienteDeTeste.Executar("INSERT INTO RHEMPRESAS (EMPRESA, TIPOINSCREMPREGADOR, INSCRICAOEMPREGADOR, DATAINICIOESOCIAL) VALUES ('E1', 1, '12345678000199', '2018-01-01')");
            AmbienteDeTeste.Executar("INSERT INTO RHESOCIALINFEMPREGADOR (EMPRESA, INICIOVALIDADE, NATUREZAJURIDICAESOCIAL) VALUES ('E1', '2018-01-01', '2062')");
            // Runs once, after the company rows exist. Later tests reuse the registrations held by
            // the static ObjectFactory.
            Configuracao.Configure();
        }

        /// <summary> Writes the event (each insertion takes @p0 = id), reads, blocks and maps it, and checks the element, namespace, Id, employer and the given paths. </summary>
        private static void Processar(string tipo, string operacao, string elemento, string[] insercoes, string[,] esperado)
        {
            // The id is ID followed by the event number, so S-2299 gives ID2299. Each event type
            // is used by exactly one test, so no two tests insert the same id.
            string id = "ID" + tipo.Substring(2);
            // Editar copies the operator (up to 50 characters in RHESOCIALEVENTOS) into the event's own table.
            AmbienteDeTeste.Executar(
                "INSERT INTO RHESOCIALEVENTOS (EVENTOESOCIAL, TIPOEVENTOESOCIAL, TIPOOPERACAOESOCIAL, SITUACAOESOCIAL, DATAHORAGERACAO, OPERADORGERACAO, EMPRESA, BLOQUEIOEVENTOESOCIAL, REGISTROEXCLUIDOESOCIAL, PRIORIDADEEVENTOESOCIAL) " +
                "VALUES (@p0, @p1, @p2, '02', CURRENT_TIMESTAMP, 'Departamento de Recursos Humanos - Folha', 'E1', '1', 0, 1)", id, tipo, operacao);
            // Each statement is given only @p0; every other value is written into the SQL text.
            foreach (string insercao in insercoes)
                AmbienteDeTeste.Executar(insercao, id);

            XmlElement xml = EventoPendente.BloquearEMapear(tipo, id);

            // All these events use layout v02_02_02, so evtDeslig gives
            // .../evt/evtDeslig/v02_02_02.
            string ns = "http://www.esocial.gov.br/schema/evt/" + elemento + "/v02_02_02";
            // Binds e to the event namespace, because the elements are in a default namespace and
            // XPath cannot match them without a prefix.
            var nsm = new XmlNamespaceManager(xml.OwnerDocument.NameTable);
            nsm.AddNamespace("e", ns);
            Assert.Equal("eSocial", xml.LocalName);
            Assert.Equal(ns, xml.NamespaceURI);
            // The event element must exist before its Id and children are read, otherwise the
            // following lines would throw instead of failing clearly.
            XmlNode evt = xml.SelectSingleNode("e:" + elemento, nsm);
            Assert.NotNull(evt);
            Assert.Equal(id, evt.Attributes["Id"].Value);
            // The expected number is the first eight digits of the inscription 12345678000199
            // seeded for E1.
            Assert.Equal("12345678", evt.SelectSingleNode("e:ideEmpregador/e:nrInsc", nsm)?.InnerText);
            for (int i = 0; i < esperado.GetLength(0); i++)
            {
                // Adds e: before every step, including indexed steps such as dmDev[2]. XPath
                // counts the index from 1 among same-named siblings.
                string obtido = evt.SelectSingleNode("e:" + esperado[i, 0].Replace("/", "/e:"), nsm)?.InnerText;
                // The message names the path and both values, with null shown as ausente. A null
                // expected value passes only when the node is missing.
                Assert.True(esperado[i, 1] == obtido, esperado[i, 0] + ": esperado " + (esperado[i, 1] ?? "ausente") + ", obtido " + (obtido ?? "ausente"));
            }
        }

        /// <summary>
        /// Worker columns shared by S-2100, S-2200 and S-2300. They pair by position with
        /// ValoresDoTrabalhador, and both lists hold 24 entries that must stay in the same order.
        /// </summary>
        private const string Trabalhador =
            "CPF, PIS, NOMECOMPLETO, SEXO, RACACORESOCIAL, ESTADOCIVILESOCIAL, GRAUINSTRUCAOESOCIAL, NASCIMENTO, CODIGOMUNICIPIOIBGENASCIMENTO, UFNASCIMENTO, PAISNASCIMENTO, PAISNACIONALIDADE, NOMEMAECOMPLETO, " +
            "NROCARTTRAB, SERIECARTTRAB, UFCARTTRAB, TIPOLOGRADOURO, DESCRICAOLOGRADOURO, NROLOGRADOURO, BAIRROLOGRADOURO, CODIGOMUNICIPIOIBGE, UF, TELEFONE, EMAIL";

        /// <summary>
        /// CPF 12345678909 comes back as cpfTrab, NOMECOMPLETO as nmTrab, and UFCARTTRAB RJ as
        /// documentos/CTPS/ufCtps. Numeric columns such as the municipality code are written
        /// unquoted.
        /// </summary>
        private const string ValoresDoTrabalhador =
            "'12345678909', '12345678901', 'Fulano de Tal', 'M', '1', '1', '07', '1990-05-06', 3550308, 'SP', 105, 105, 'Maria', " +
            "'1234567', '00001', 'RJ', 'R', 'Rua A', '10', 'Centro', 3550308, 'SP', '1133334444', 'a@b.com'";

        /// <summary>
        /// Contract columns shared by S-2100 and S-2200. They pair by position with
        /// ValoresDoContrato, and both lists hold 15 entries.
        /// </summary>
        private const string Contrato =
            "MATRICULAESOCIAL, CARGOESOCIAL, CATEGORIATRABALHADOR, SALARIOCONTRATUAL, TIPOSALARIOESOCIAL, TIPOCONTRATOESOCIAL, " +
            "TIPOLOGRADOUROLOCTRABDOM, DESCRICAOLOGRADOUROLOCTRABDOM, NROLOGRADOUROLOCTRABDOM, BAIRROLOGRADOUROLOCTRABDOM, CEPLOGRADOUROLOCTRABDOM, CODIGOMUNICIPIOIBGELOCTRABDOM, UFLOCTRABDOM, TIPOJORNADAESOCIAL, REGIMETEMPOPARCIAL";

        /// <summary>
        /// The household workplace CEP is stored as the number 1310100 and must come out as the
        /// eight-digit 01310100 in localTrabDom/cep. The salary 1500.5 comes out as vrSalFx 1500.5.
        /// </summary>
        private const string ValoresDoContrato =
            "'M001', 'C1', '101', 1500.5, '5', '1', 'R', 'Rua B', '5', 'Se', 1310100, 3550308, 'SP', '1', '0'";

        /// <summary>
        /// Builds the INSERT for one dependant of type 03 in the given table. Calling it twice for
        /// the same table produces repeated dependente groups, checked as dependente[1] and
        /// dependente[2].
        /// </summary>
        private static string Dependente(string tabela, string nome, string nascimento) =>
            "INSERT INTO " + tabela + " (EVENTOESOCIAL, TIPODEPENDENTEESOCIAL, NOME, NASCIMENTO, DEPENDENTEIRF, SALFAMILIA, DEPPLANOPRIVADOSAUDE, DEPINCAPAZPARATRAB) " +
            "VALUES (@p0, '03', '" + nome + "', '" + nascimento + "', 'S', 'N', 'N', 'N')";

        [Fact]
        public void S2100CadastramentoInicialDeEstatutarioComDependenteHorarioEDesligamento()
        {
            // Operation 04 produces indRetif 1. HORASSEMANAISESOCIAL 40 comes out as qtdHrsSem,
            // the schedule row H08 as codHorContrat, and DATADESLIGAMENTO as
            // vinculo/desligamento/dtDeslig.
            Processar("S-2100", "04", "evtCadInicial", new[] {
                "INSERT INTO RHESOCIALEVENTOS2100 (EVENTOESOCIAL, " + Trabalhador + ", " + Contrato + ", TIPOREGIMETRAB, TIPOREGIMEPREV, ESTATUTARIOINDPROVIM, ESTATUTARIOTIPOPROVIM, " +
                "ESTATUTARIODATANOMEACAO, ESTATUTARIODATAPOSSE, ESTATUTARIODATAEXERCICIO, HORASSEMANAISESOCIAL, DATADESLIGAMENTO) " +
                "VALUES (@p0, " + ValoresDoTrabalhador + ", " + ValoresDoContrato + ", '2', '2', '1', '1', '2015-01-02', '2015-01-03', '2015-01-04', 40, '2018-03-01')",
                Dependente("RHESOCIALEVENTOS2100DEPENDENTE", "Filho", "2012-03-04"),
                "INSERT INTO RHESOCIALEVENTOS2100HORARIOS (EVENTOESOCIAL, TIPODIAESOCIAL, HORARIOESOCIAL) VALUES (@p0, '1', 'H08')" },
                new[,] {
                    { "ideEvento/indRetif", "1" }, { "trabalhador/nmTrab", "Fulano de Tal" }, { "trabalhador/nascimento/uf", "SP" },
                    { "trabalhador/documentos/CTPS/ufCtps", "RJ" }, { "trabalhador/dependente/nmDep", "Filho" },
                    { "vinculo/infoRegimeTrab/infoEstatutario/dtPosse", "2015-01-03" }, { "vinculo/infoContrato/localTrabalho/localTrabDom/cep", "01310100" },
                    { "vinculo/infoContrato/horContratual/qtdHrsSem", "40" }, { "vinculo/infoContrato/horContratual/horario/codHorContrat", "H08" },
                    { "vinculo/desligamento/dtDeslig", "2018-03-01" } });
        }

        [Fact]
        public void S2190AdmissaoPreliminar()
        {
            // Needs only CPF, birth date and admission date, and each date comes out unchanged in
            // yyyy-MM-dd form.
            Processar("S-2190", "04", "evtAdmPrelim", new[] {
                "INSERT INTO RHESOCIALEVENTOS2190 (EVENTOESOCIAL, CPF, NASCIMENTO, DATAADMISSAO) VALUES (@p0, '12345678909', '1990-05-06', '2018-02-01')" },
                new[,] { { "infoRegPrelim/cpfTrab", "12345678909" }, { "infoRegPrelim/dtNascto", "1990-05-06" }, { "infoRegPrelim/dtAdm", "2018-02-01" } });
        }

        [Fact]
        public void S2200RetificacaoDeAdmissaoDeCeletistaComDependentesEHorariosSemHorasSemanais()
        {
            // Operation 05 makes the event a retification: indRetif becomes 2 and nrRecibo carries
            // NRRECIBOESOCIALRETIFICACAO. No HORASSEMANAISESOCIAL column is inserted, so qtdHrsSem
            // must be absent, while the two schedule rows appear as horario[1] and horario[2].
            // Here CEPLOGRADOURO is the text '01310100' and comes out unchanged.
            Processar("S-2200", "05", "evtAdmissao", new[] {
                "INSERT INTO RHESOCIALEVENTOS2200 (EVENTOESOCIAL, NRRECIBOESOCIALRETIFICACAO, " + Trabalhador + ", CEPLOGRADOURO, " + Contrato + ", TIPOREGIMETRAB, TIPOREGIMEPREV, " +
                "DATAADMISSAO, TIPOADMISSAO, INDICATIVOADMISSAO, TIPOREGIMEJORNADA, NATUREZAATIVIDADE, MESDISSIDIO, OPTANTEFGTSESOCIAL, INSCRICAOEMPRANTER, MATRICULAEMPRANTER, DATAADMEMPRANTER, DATAINICIOAFASTAMENTO, MOTIVOAFASTAMENTOESOCIAL) " +
                "VALUES (@p0, '1.2.0000000000000000001', " + ValoresDoTrabalhador + ", '01310100', " + ValoresDoContrato + ", '1', '1', '2018-02-01', '1', '1', '1', '1', '5', '1', '11222333000181', 'X9', '2010-01-01', '2017-12-01', '01')",
                Dependente("RHESOCIALEVENTOS2200DEPENDENTE", "Filho", "2012-03-04"),
                Dependente("RHESOCIALEVENTOS2200DEPENDENTE", "Filha", "2014-05-06"),
                "INSERT INTO RHESOCIALEVENTOS2200HORARIOS (EVENTOESOCIAL, TIPODIAESOCIAL, HORARIOESOCIAL) VALUES (@p0, '1', 'H08')",
                "INSERT INTO RHESOCIALEVENTOS2200HORARIOS (EVENTOESOCIAL, TIPODIAESOCIAL, HORARIOESOCIAL) VALUES (@p0, '2', 'H09')" },
                new[,] {
                    { "ideEvento/indRetif", "2" }, { "ideEvento/nrRecibo", "1.2.0000000000000000001" }, { "trabalhador/cpfTrab", "12345678909" },
                    { "trabalhador/endereco/brasil/cep", "01310100" }, { "trabalhador/dependente[1]/nmDep", "Filho" }, { "trabalhador/dependente[2]/dtNascto", "2014-05-06" },
                    { "vinculo/infoRegimeTrab/infoCeletista/dtAdm", "2018-02-01" }, { "vinculo/infoContrato/remuneracao/vrSalFx", "1500.5" },
                    { "vinculo/infoContrato/horContratual/qtdHrsSem", null }, { "vinculo/infoContrato/horContratual/horario[2]/codHorContrat", "H09" },
                    { "vinculo/sucessaoVinc/afastamento/codMotAfast", "01" } });
        }

        [Fact]
        public void S2230InicioDeAfastamentoComAtestadoEMandatoSindical()
        {
            // One row fills both the medical certificate group and the union mandate group.
            // QTDDIASAFAST 10 becomes qtdDiasAfast, UF PR becomes the issuer's ufOC, and INSCRICAO
            // becomes cnpjSind.
            Processar("S-2230", "04", "evtAfastTemp", new[] {
                "INSERT INTO RHESOCIALEVENTOS2230 (EVENTOESOCIAL, CPF, PIS, MATRICULAESOCIAL, DATAINICIOOCORRENCIA, MOTIVOAFASTAMENTOESOCIAL, CIDESOCIAL, QTDDIASAFAST, NOMEMEDICO, " +
                "ORGAOCLASSEESOCIAL, REGISTROCONSELHO, UF, INSCRICAO, ONUSREMUNERACAOESOCIAL, GRUPODEAFASTAMENTO, INFOMESMOMOTIVO) " +
                "VALUES (@p0, '12345678909', '12345678901', 'M001', '2018-02-01', '01', 'A00', 10, 'Dr X', '1', '12345', 'PR', '11222333000181', '1', '1', 'N')" },
                new[,] {
                    { "ideVinculo/matricula", "M001" }, { "infoAfastamento/iniAfastamento/dtIniAfast", "2018-02-01" },
                    { "infoAfastamento/iniAfastamento/infoAtestado/qtdDiasAfast", "10" }, { "infoAfastamento/iniAfastamento/infoAtestado/emitente/ufOC", "PR" },
                    { "infoAfastamento/iniAfastamento/infoMandSind/cnpjSind", "11222333000181" } });
        }

        [Fact]
        public void S2299DesligamentoComVerbasDoPeriodoEDeAcordoEOutraEmpresa()
        {
            // Child rows are linked by order numbers. Receipt 1, lotação 1 and the rubric worth
            // 1000 form dmDev[1] for the current period. Receipt 2, agreement 1, period 1, lotação
            // 1 and rubric RUB2 form dmDev[2] under infoPerAnt. PERIODOREFERENCIAESOCIAL
            // 2017-12-01 comes out as perRef 2017-12, and the other employer's 500 as vlrRemunOE.
            Processar("S-2299", "04", "evtDeslig", new[] {
                "INSERT INTO RHESOCIALEVENTOS2299 (EVENTOESOCIAL, CPF, PIS, MATRICULAESOCIAL, CAUSARESCISAOESOCIAL, DATADESLIGAMENTO, INDICPAGTOAVISOPREVIOIND, INDICATIVOPENSAOALIMENTICIA, INDICCUMPRPARCIALAVISOPREVIO, INDICADORCONTRIBPREV) " +
                "VALUES (@p0, '12345678909', '12345678901', 'M001', '02', '2018-03-31', 'S', '0', '0', '1')",
                "INSERT INTO RHESOCIALEVENTOS2299APUREC (EVENTOESOCIAL, NROORDEMRECIBO, IDENTIFICADORRECIBO) VALUES (@p0, 1, 'R1')",
                "INSERT INTO RHESOCIALEVENTOS2299APULOT (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMLOTACAO, TIPOINSCRICAOLOTACAO, INSCRICAOLOTACAO, LOTACAOESOCIAL) VALUES (@p0, 1, 1, '1', '12345678000199', 'L1')",
                "INSERT INTO RHESOCIALEVENTOS2299APURUB (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMLOTACAO, RUBRICAESOCIAL, IDENTIFICACAOTABRUBRICA, VALORTOTALRUBRICA) VALUES (@p0, 1, 1, 'RUB1', 'T1', 1000)",
                "INSERT INTO RHESOCIALEVENTOS2299ANTREC (EVENTOESOCIAL, NROORDEMRECIBO, IDENTIFICADORRECIBO) VALUES (@p0, 2, 'R2')",
                "INSERT INTO RHESOCIALEVENTOS2299ANTACO (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, DATAACORDO, TIPOACORDODESLIGAMENTO, DESCRICAOACORDO) VALUES (@p0, 2, 1, '2018-01-10', 'A', 'Acordo')",
                "INSERT INTO RHESOCIALEVENTOS2299ANTPER (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, NROORDEMPERIODO, PERIODOREFERENCIAESOCIAL) VALUES (@p0, 2, 1, 1, '2017-12-01')",
                "INSERT INTO RHESOCIALEVENTOS2299ANTLOT (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, NROORDEMPERIODO, NROORDEMLOTACAO, TIPOINSCRICAOLOTACAO, INSCRICAOLOTACAO, LOTACAOESOCIAL) VALUES (@p0, 2, 1, 1, 1, '1', '12345678000199', 'L2')",
                "INSERT INTO RHESOCIALEVENTOS2299ANTRUB (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, NROORDEMPERIODO, NROORDEMLOTACAO, RUBRICAESOCIAL, IDENTIFICACAOTABRUBRICA, VALORTOTALRUBRICA) VALUES (@p0, 2, 1, 1, 1, 'RUB2', 'T1', 50)",
                "INSERT INTO RHESOCIALEVENTOS2299OUTROSEMPR (EVENTOESOCIAL, TIPOINSCREMPREGADOR, INSCRICAOEMPREGADOR, CATEGORIATRABALHADOR, VALORESOCIAL) VALUES (@p0, '1', '99888777000166', '101', 500)" },
                new[,] {
                    { "ideVinculo/matricula", "M001" }, { "infoDeslig/mtvDeslig", "02" }, { "infoDeslig/dtDeslig", "2018-03-31" },
                    { "infoDeslig/verbasResc/dmDev[1]/ideDmDev", "R1" }, { "infoDeslig/verbasResc/dmDev[1]/infoPerApur/ideEstabLot/detVerbas/vrRubr", "1000" },
                    { "infoDeslig/verbasResc/dmDev[2]/infoPerAnt/ideADC/idePeriodo/perRef", "2017-12" },
                    { "infoDeslig/verbasResc/dmDev[2]/infoPerAnt/ideADC/idePeriodo/ideEstabLot/detVerbas/codRubr", "RUB2" },
                    { "infoDeslig/verbasResc/infoMV/remunOutrEmpr/vlrRemunOE", "500" } });
        }

        [Fact]
        public void S2300InicioDeEstagiarioComDependente()
        {
            // CEPs stored as numbers are padded to eight digits: 1310100 becomes 01310100 and
            // 1234567 becomes 01234567. The agent's UF RS and the supervisor's name come out under
            // infoEstagiario.
            Processar("S-2300", "04", "evtTSVInicio", new[] {
                "INSERT INTO RHESOCIALEVENTOS2300 (EVENTOESOCIAL, " + Trabalhador + ", CEPLOGRADOURO, CATEGORIATRABALHADOR, DATAADMISSAO, SALARIOCONTRATUAL, TIPOSALARIOESOCIAL, " +
                "NATUREZAESTAGIO, NIVELESTAGIO, DATATERMINOESTAGIO, INSCRICAOINSTENSINO, RAZAOSOCIALINSTENSINO, CEPINSTENSINO, UFINSTENSINO, INSCRICAOAGINTEGR, CEPAGINTEGR, UFAGINTEGR, CPFSUPERVISORESTAGIO, SUPERVISORESTAGIO) " +
                "VALUES (@p0, " + ValoresDoTrabalhador + ", 1310100, '901', '2018-01-02', 1000, '5', 'O', '1', '2018-12-31', '11111111000111', 'Escola', 1234567, 'BA', '22222222000122', 2345678, 'RS', '98765432100', 'Supervisor')",
                Dependente("RHESOCIALEVENTOS2300DEPENDENTE", "Filho", "2012-03-04") },
                new[,] {
                    { "trabalhador/nmTrab", "Fulano de Tal" }, { "trabalhador/endereco/brasil/cep", "01310100" }, { "trabalhador/dependente/nmDep", "Filho" },
                    { "infoTSVInicio/codCateg", "901" }, { "infoTSVInicio/dtInicio", "2018-01-02" },
                    { "infoTSVInicio/infoComplementares/infoEstagiario/instEnsino/cep", "01234567" }, { "infoTSVInicio/infoComplementares/infoEstagiario/ageIntegracao/uf", "RS" },
                    { "infoTSVInicio/infoComplementares/infoEstagiario/supervisorEstagio/nmSuperv", "Supervisor" } });
        }

        [Fact]
        public void S2399TerminoComVerbasEOutraEmpresa()
        {
            // A single receipt chain with one lotação and one rubric, so dmDev is checked without
            // an index. The OUTROSEMPR row supplies infoMV/remunOutrEmpr with its inscription.
            Processar("S-2399", "04", "evtTSVTermino", new[] {
                "INSERT INTO RHESOCIALEVENTOS2399 (EVENTOESOCIAL, CPF, PIS, CATEGORIATRABALHADOR, DATADESLIGAMENTO, CAUSARESCISAODIRETORESOCIAL, INDICADORCONTRIBPREV) VALUES (@p0, '12345678909', '12345678901', '721', '2018-04-30', '01', '1')",
                "INSERT INTO RHESOCIALEVENTOS2399REC (EVENTOESOCIAL, NROORDEMRECIBO, IDENTIFICADORRECIBO) VALUES (@p0, 1, 'R1')",
                "INSERT INTO RHESOCIALEVENTOS2399LOT (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMLOTACAO, TIPOINSCRICAOLOTACAO, INSCRICAOLOTACAO, LOTACAOESOCIAL) VALUES (@p0, 1, 1, '1', '12345678000199', 'L1')",
                "INSERT INTO RHESOCIALEVENTOS2399RUB (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMLOTACAO, RUBRICAESOCIAL, IDENTIFICACAOTABRUBRICA, VALORTOTALRUBRICA) VALUES (@p0, 1, 1, 'RUB1', 'T1', 300)",
                "INSERT INTO RHESOCIALEVENTOS2399OUTROSEMPR (EVENTOESOCIAL, TIPOINSCREMPREGADOR, INSCRICAOEMPREGADOR, CATEGORIATRABALHADOR, VALORESOCIAL) VALUES (@p0, '1', '99888777000166', '721', 700)" },
                new[,] {
                    { "ideTrabSemVinculo/codCateg", "721" }, { "infoTSVTermino/dtTerm", "2018-04-30" }, { "infoTSVTermino/mtvDesligTSV", "01" },
                    { "infoTSVTermino/verbasResc/dmDev/ideDmDev", "R1" }, { "infoTSVTermino/verbasResc/dmDev/ideEstabLot/detVerbas/vrRubr", "300" },
                    { "infoTSVTermino/verbasResc/infoMV/remunOutrEmpr/nrInsc", "99888777000166" } });
        }

        [Fact]
        public void S3000ExclusaoDeRemuneracao()
        {
            // Excludes an earlier S-1200 by its receipt number. PERIODOAPURACAOESOCIAL 2018-05-01
            // comes out as perApur 2018-05.
            Processar("S-3000", "04", "evtExclusao", new[] {
                "INSERT INTO RHESOCIALEVENTOS3000 (EVENTOESOCIAL, TIPOESOCIALEVENTOEXCLUIDO, NRRECIBOESOCIALEVENTOEXCLUIDO, CPF, PIS, INDICPERIODOAPURACAOESOCIAL, PERIODOAPURACAOESOCIAL) " +
                "VALUES (@p0, 'S-1200', '1.2.0000000000000000003', '12345678909', '12345678901', '1', '2018-05-01')" },
                new[,] {
                    { "infoExclusao/tpEvento", "S-1200" }, { "infoExclusao/nrRecEvt", "1.2.0000000000000000003" }, { "infoExclusao/ideTrabalhador/cpfTrab", "12345678909" },
                    { "infoExclusao/ideFolhaPagto/indApuracao", "1" }, { "infoExclusao/ideFolhaPagto/perApur", "2018-05" } });
        }

        [Fact]
        public void S1200RemuneracaoDoPeriodoEDeAcordoComOutraEmpresa()
        {
            // CBOESOCIAL is inserted as the number 10105 and must come out as the six digits
            // 010105. The current-period chain adds a remuneration level (NROORDEMREMUNERACAO)
            // under lotação. The agreement chain adds agreement and period levels and ends in
            // rubric RUB2, worth 40, under dmDev[2].
            Processar("S-1200", "04", "evtRemun", new[] {
                "INSERT INTO RHESOCIALEVENTOS1200 (EVENTOESOCIAL, CPF, PIS, INDICADORCONTRIBPREV, NOMETRABALHADOR, NASCIMENTO, CBOESOCIAL, NATUREZAATIVIDADE) VALUES (@p0, '12345678909', '12345678901', '1', 'Fulano de Tal', '1990-05-06', 10105, '1')",
                "INSERT INTO RHESOCIALEVENTOS1200OUTROSEMPR (EVENTOESOCIAL, TIPOINSCREMPREGADOR, INSCRICAOEMPREGADOR, CATEGORIATRABALHADOR, VALORESOCIAL) VALUES (@p0, '1', '99888777000166', '101', 800)",
                "INSERT INTO RHESOCIALEVENTOS1200APUREC (EVENTOESOCIAL, NROORDEMRECIBO, IDENTIFICADORRECIBO, CATEGORIATRABALHADOR) VALUES (@p0, 1, 'R1', '101')",
                "INSERT INTO RHESOCIALEVENTOS1200APULOT (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMLOTACAO, TIPOINSCRICAOLOTACAO, INSCRICAOLOTACAO, LOTACAOESOCIAL) VALUES (@p0, 1, 1, '1', '12345678000199', 'L1')",
                "INSERT INTO RHESOCIALEVENTOS1200APUREM (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMLOTACAO, NROORDEMREMUNERACAO, MATRICULAESOCIAL, GRAUEXPOSICAOAGNOCIVOESOCIAL) VALUES (@p0, 1, 1, 1, 'M001', '1')",
                "INSERT INTO RHESOCIALEVENTOS1200APURUB (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMLOTACAO, NROORDEMREMUNERACAO, RUBRICAESOCIAL, IDENTIFICACAOTABRUBRICA, QUANTIDADERUBRICA, VALORTOTALRUBRICA) VALUES (@p0, 1, 1, 1, 'RUB1', 'T1', 30, 3000)",
                "INSERT INTO RHESOCIALEVENTOS1200ANTREC (EVENTOESOCIAL, NROORDEMRECIBO, IDENTIFICADORRECIBO, CATEGORIATRABALHADOR) VALUES (@p0, 2, 'R2', '101')",
                "INSERT INTO RHESOCIALEVENTOS1200ANTACO (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, DATAACORDO, TIPOACORDO, DESCRICAOACORDO) VALUES (@p0, 2, 1, '2018-01-10', 'A', 'Acordo')",
                "INSERT INTO RHESOCIALEVENTOS1200ANTPER (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, NROORDEMPERIODO, PERIODOREFERENCIAESOCIAL) VALUES (@p0, 2, 1, 1, '2017-12-01')",
                "INSERT INTO RHESOCIALEVENTOS1200ANTLOT (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, NROORDEMPERIODO, NROORDEMLOTACAO, TIPOINSCRICAOLOTACAO, INSCRICAOLOTACAO, LOTACAOESOCIAL) VALUES (@p0, 2, 1, 1, 1, '1', '12345678000199', 'L2')",
                "INSERT INTO RHESOCIALEVENTOS1200ANTREM (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, NROORDEMPERIODO, NROORDEMLOTACAO, NROORDEMREMUNERACAO, MATRICULAESOCIAL, INDICSUBSTCONTRSIMPLES) VALUES (@p0, 2, 1, 1, 1, 1, 'M001', '1')",
                "INSERT INTO RHESOCIALEVENTOS1200ANTRUB (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, NROORDEMPERIODO, NROORDEMLOTACAO, NROORDEMREMUNERACAO, RUBRICAESOCIAL, IDENTIFICACAOTABRUBRICA, VALORTOTALRUBRICA) VALUES (@p0, 2, 1, 1, 1, 1, 'RUB2', 'T1', 40)" },
                new[,] {
                    { "ideTrabalhador/infoMV/remunOutrEmpr/vlrRemunOE", "800" }, { "ideTrabalhador/infoComplem/codCBO", "010105" },
                    { "dmDev[1]/ideDmDev", "R1" }, { "dmDev[1]/infoPerApur/ideEstabLot/remunPerApur/itensRemun/qtdRubr", "30" },
                    { "dmDev[1]/infoPerApur/ideEstabLot/remunPerApur/infoAgNocivo/grauExp", "1" },
                    { "dmDev[2]/infoPerAnt/ideADC/idePeriodo/perRef", "2017-12" },
                    { "dmDev[2]/infoPerAnt/ideADC/idePeriodo/ideEstabLot/remunPerAnt/itensRemun/vrRubr", "40" } });
        }

        [Fact]
        public void S1202RemuneracaoDeServidorDoPeriodoEDeAcordo()
        {
            // NRODEPRPPS 2 becomes qtdDepFP. The agreement date 2018-01-10 comes out as
            // ideADC/dtLei. The lotação rows carry no lotação code, and the remunerations go under
            // ideEstab with category 301.
            Processar("S-1202", "04", "evtRmnRPPS", new[] {
                "INSERT INTO RHESOCIALEVENTOS1202 (EVENTOESOCIAL, CPF, PIS, NRODEPRPPS) VALUES (@p0, '12345678909', '12345678901', 2)",
                "INSERT INTO RHESOCIALEVENTOS1202APUREC (EVENTOESOCIAL, NROORDEMRECIBO, IDENTIFICADORRECIBO) VALUES (@p0, 1, 'R1')",
                "INSERT INTO RHESOCIALEVENTOS1202APULOT (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMLOTACAO, TIPOINSCRICAOLOTACAO, INSCRICAOLOTACAO) VALUES (@p0, 1, 1, '1', '12345678000199')",
                "INSERT INTO RHESOCIALEVENTOS1202APUREM (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMLOTACAO, NROORDEMREMUNERACAO, MATRICULAESOCIAL, CATEGORIATRABALHADOR) VALUES (@p0, 1, 1, 1, 'M001', '301')",
                "INSERT INTO RHESOCIALEVENTOS1202APURUB (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMLOTACAO, NROORDEMREMUNERACAO, RUBRICAESOCIAL, IDENTIFICACAOTABRUBRICA, VALORTOTALRUBRICA) VALUES (@p0, 1, 1, 1, 'RUB1', 'T1', 5000)",
                "INSERT INTO RHESOCIALEVENTOS1202ANTREC (EVENTOESOCIAL, NROORDEMRECIBO, IDENTIFICADORRECIBO) VALUES (@p0, 2, 'R2')",
                "INSERT INTO RHESOCIALEVENTOS1202ANTACO (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, DATAACORDO, TIPOACORDODESLIGAMENTO) VALUES (@p0, 2, 1, '2018-01-10', '123')",
                "INSERT INTO RHESOCIALEVENTOS1202ANTPER (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, NROORDEMPERIODO, PERIODOREFERENCIAESOCIAL) VALUES (@p0, 2, 1, 1, '2017-12-01')",
                "INSERT INTO RHESOCIALEVENTOS1202ANTLOT (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, NROORDEMPERIODO, NROORDEMLOTACAO, TIPOINSCRICAOLOTACAO, INSCRICAOLOTACAO) VALUES (@p0, 2, 1, 1, 1, '1', '12345678000199')",
                "INSERT INTO RHESOCIALEVENTOS1202ANTREM (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, NROORDEMPERIODO, NROORDEMLOTACAO, NROORDEMREMUNERACAO, MATRICULAESOCIAL, CATEGORIATRABALHADOR) VALUES (@p0, 2, 1, 1, 1, 1, 'M001', '301')",
                "INSERT INTO RHESOCIALEVENTOS1202ANTRUB (EVENTOESOCIAL, NROORDEMRECIBO, NROORDEMACORDO, NROORDEMPERIODO, NROORDEMLOTACAO, NROORDEMREMUNERACAO, RUBRICAESOCIAL, IDENTIFICACAOTABRUBRICA, VALORTOTALRUBRICA) VALUES (@p0, 2, 1, 1, 1, 1, 'RUB2', 'T1', 60)" },
                new[,] {
                    { "ideTrabalhador/cpfTrab", "12345678909" }, { "ideTrabalhador/qtdDepFP", "2" },
                    { "dmDev[1]/ideDmDev", "R1" }, { "dmDev[1]/infoPerApur/ideEstab/remunPerApur/codCateg", "301" },
                    { "dmDev[1]/infoPerApur/ideEstab/remunPerApur/itensRemun/vrRubr", "5000" },
                    { "dmDev[2]/infoPerAnt/ideADC/dtLei", "2018-01-10" }, { "dmDev[2]/infoPerAnt/ideADC/idePeriodo/perRef", "2017-12" },
                    { "dmDev[2]/infoPerAnt/ideADC/idePeriodo/ideEstab/remunPerAnt/itensRemun/vrRubr", "60" } });
        }
    }
}
