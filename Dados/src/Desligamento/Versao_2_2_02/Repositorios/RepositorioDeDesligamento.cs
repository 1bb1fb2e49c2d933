/*
 * Reads a termination event (S-2299, per the error text) from the RheSocialEventos2299 table
 * family into an EventoDeDesligamento, and turns that entity into the
 * EventoDoeSocialDeDesligamento structure. ObterPorId starts from the base-class load and fills
 * the header fields from one row. It then walks two parent-child table chains by ordinal keys:
 * recibo, lotação and rubrica for current values, and recibo, acordo, período, lotação and rubrica
 * for earlier periods, followed by a flat list of pay from other employers. Both chains append to
 * the same DemonstrativoValores list, and MapearDesligamento later picks each demonstrativo's
 * output branch by which of its inner lists is filled. Every query shares ServicoDeDados, and each
 * query's parameters are added just before it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.Extensoes;
using Dominio.Desligamento.Versao_2_2_02.Entidades;
using Dominio.Desligamento.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Desligamento.Versao_2_2_02.Repositorios;

namespace Dados.Desligamento.Versao_2_2_02.Repositorios
{
    /// <summary>
    /// Repository for the termination event. It extends the generic event repository with the 2299
    /// child-table loading, the edit call and the mapping from the domain entity to the eSocial
    /// object graph.
    /// </summary>
    public class RepositorioDeDesligamento : RepositorioDeEvento<EventoDeDesligamento, EventoDoeSocialDeDesligamento>, IRepositorioDeDesligamento
    {
        #region [ MÉTODOS ESPECÍFICOS DA INTERFACE DOMINIO.DESLIGAMENTO.VERSAO_2_2_02.REPOSITORIOS.IREPOSITORIODEDESLIGAMENTO ]

        #region [ PRIVADOS ]

        /// <summary>
        /// Builds the infoDeslig block from a fully loaded event, mirroring the nesting that
        /// ObterPorId created. It reads only the in-memory collections and runs no queries. Each
        /// collection is checked with Count, so all of them must be non-null.
        /// </summary>
        private eSocialEvtDesligInfoDeslig MapearDesligamento(EventoDeDesligamento Evento)
        {
            // Scalar fields are copied directly. For each nullable source, the matching *Specified
            // flag is set from HasValue here, and the value is copied in the lines below only when
            // the flag is true.
            eSocialEvtDesligInfoDeslig infoDeslig = new eSocialEvtDesligInfoDeslig
            {
                mtvDeslig = Evento.CausaRescisaoeSocial,
                dtDeslig = Evento.DataDesligamento,
                indPagtoAPI = Evento.IndicPagtoAvisoPrevioInd,
                dtProjFimAPISpecified = (Evento.DataProjFimAvisoPrevioInd.HasValue),
                pensAlim = Evento.IndicativoPensaoAlimenticia.ConverterParaSByte(),
                percAlimentSpecified = (Evento.PercentualPensaoAlimenticia.HasValue),
                vrAlimSpecified = Evento.ValorPensaoAlimenticia.HasValue,
                nrCertObito = Evento.NumeroAtestadoObito,
                nrProcTrab = Evento.NrProcessoTrabalhista,
                indCumprParc = Evento.IndicCumprParcialAvisoPrevio.ConverterParaSByte()
            };
            // Example: if DataProjFimAvisoPrevioInd is null, dtProjFimAPISpecified is false, and
            // dtProjFimAPI is never assigned, so it keeps its default. The same pattern applies to
            // percAliment and vrAlim.
            if (infoDeslig.dtProjFimAPISpecified) infoDeslig.dtProjFimAPI = Evento.DataProjFimAvisoPrevioInd.Value;
            if (infoDeslig.percAlimentSpecified) infoDeslig.percAliment = Evento.PercentualPensaoAlimenticia.Value;
            if (infoDeslig.vrAlimSpecified) infoDeslig.vrAlim = Evento.ValorPensaoAlimenticia.Value;
            // sucessaoVinc is created only when a successor registration exists. A null or empty
            // InscricaoEmprSucessora leaves the whole group null.
            infoDeslig.sucessaoVinc = string.IsNullOrEmpty(Evento.InscricaoEmprSucessora) ? null : new eSocialEvtDesligInfoDesligSucessaoVinc
            {
                cnpjSucessora = Evento.InscricaoEmprSucessora
            };
            // verbasResc is created only when there is at least one demonstrativo or at least one
            // other-employer pay entry. With both lists empty, it is left unset.
            if (Evento.DemonstrativoValores.Count > 0 || Evento.RemuneracoesOutraEmpresa.Count > 0)
            {
                infoDeslig.verbasResc = new eSocialEvtDesligInfoDesligVerbasResc();
                // dmDev and infoMV are filled independently inside verbasResc, so an event can
                // carry either one or both.
                if (Evento.DemonstrativoValores.Count > 0)
                {
                    // One dmDev entry is produced for each demonstrativo, in list order. That
                    // order is the row order returned by the ApuRec query followed by the AntRec
                    // query.
                    infoDeslig.verbasResc.dmDev = new List<eSocialEvtDesligInfoDesligVerbasRescDmDev>();
                    foreach (EventoDeDesligamentoDemonstrativo DemonstrativoValores in Evento.DemonstrativoValores)
                    {
                        // The receipt identifier is the only field that every dmDev entry gets.
                        // The branches below attach either current-period or earlier-period
                        // detail.
                        eSocialEvtDesligInfoDesligVerbasRescDmDev verbasRescDmDev = new eSocialEvtDesligInfoDesligVerbasRescDmDev
                        {
                            ideDmDev = DemonstrativoValores.IdentificadorRecibo
                        };
                        // The branches are exclusive. A demonstrativo with any ValoresDevidos maps
                        // only to infoPerApur. RemuneracoesPeriodosAnteriores is consulted only
                        // when ValoresDevidos is empty. ObterPorId fills just one of the two lists
                        // per demonstrativo, so each source chain lands in its own branch.
                        if (DemonstrativoValores.ValoresDevidos.Count > 0)
                        {
                            verbasRescDmDev.infoPerApur = new List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLot>();
                            foreach (EventoDeDesligamentoDemonstrativoValorDevido ValoresDevido in DemonstrativoValores.ValoresDevidos)
                            {
                                // One infoPerApur entry per lotação. infoAgNocivo and infoSimples
                                // are created only when their source strings are non-empty;
                                // otherwise they stay null. Both strings go through
                                // ConverterParaSByte before assignment.
                                eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLot ideEstabLot = new eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLot
                                {
                                    tpInsc = ValoresDevido.TipoInscricaoLotacao.ConverterParaSByte(),
                                    nrInsc = ValoresDevido.InscricaoLotacao,
                                    codLotacao = ValoresDevido.LotacaoeSocial,
                                    infoAgNocivo = string.IsNullOrEmpty(ValoresDevido.GrauExposicaoAgNocivoeSocial) ? null : new eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotInfoAgNocivo
                                    {
                                        grauExp = ValoresDevido.GrauExposicaoAgNocivoeSocial.ConverterParaSByte()
                                    },
                                    infoSimples = string.IsNullOrEmpty(ValoresDevido.IndicSubstContrSimples) ? null : new eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotInfoSimples
                                    {
                                        indSimples = ValoresDevido.IndicSubstContrSimples.ConverterParaSByte()
                                    }
                                };
                                // detVerbas is created only when the lotação has at least one
                                // rubrica. A lotação with no rubricas is still emitted, without
                                // the list.
                                if (ValoresDevido.VerbasRescisorias.Count > 0)
                                {
                                    ideEstabLot.detVerbas = new List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotDetVerbas>();
                                    foreach (EventoDeDesligamentoDemonstrativoValorDevidoVerbaRescisoria Rubrica in ValoresDevido.VerbasRescisorias)
                                    {
                                        // Same HasValue-then-copy pattern as the header. vrRubr is
                                        // non-nullable and is always copied, while quantity,
                                        // factor and unit value are optional.
                                        eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotDetVerbas detVerbas = new eSocialEvtDesligInfoDesligVerbasRescDmDevIdeEstabLotDetVerbas
                                        {
                                            codRubr = Rubrica.RubricaeSocial,
                                            ideTabRubr = Rubrica.IdentificacaoTabRubrica,
                                            qtdRubrSpecified = Rubrica.QuantidadeRubrica.HasValue,
                                            fatorRubrSpecified = Rubrica.FatorRubrica.HasValue,
                                            vrUnitSpecified = Rubrica.ValorUnitarioRubrica.HasValue,
                                            vrRubr = Rubrica.ValorTotalRubrica
                                        };
                                        // Example: QuantidadeRubrica 2.5 with FatorRubrica null
                                        // gives qtdRubrSpecified true and qtdRubr 2.5, and
                                        // fatorRubrSpecified false with fatorRubr left at its
                                        // default.
                                        if (detVerbas.qtdRubrSpecified) detVerbas.qtdRubr = Rubrica.QuantidadeRubrica.Value;
                                        if (detVerbas.fatorRubrSpecified) detVerbas.fatorRubr = Rubrica.FatorRubrica.Value;
                                        if (detVerbas.vrUnitSpecified) detVerbas.vrUnit = Rubrica.ValorUnitarioRubrica.Value;
                                        ideEstabLot.detVerbas.Add(detVerbas);
                                    }
                                }
                                verbasRescDmDev.infoPerApur.Add(ideEstabLot);
                            }
                        }
                        else if (DemonstrativoValores.RemuneracoesPeriodosAnteriores.Count > 0)
                        {
                            // Earlier-period branch, reached only when ValoresDevidos is empty.
                            // Each acordo becomes one infoPerAnt entry.
                            verbasRescDmDev.infoPerAnt = new List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADC>();
                            foreach (EventoDeDesligamentoDemonstrativoAcordo Acordo in DemonstrativoValores.RemuneracoesPeriodosAnteriores)
                            {
                                // dtEfAcConv is optional and follows the Specified pattern.
                                // dtAcConv, tpAcConv and dsc are copied as they are.
                                eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADC infoPerAnt = new eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADC
                                {
                                    dtAcConv = Acordo.DataAcordo,
                                    tpAcConv = Acordo.TipoAcordoDesligamento,
                                    dtEfAcConvSpecified = Acordo.DataEfetivaAcordo.HasValue,
                                    dsc = Acordo.DescricaoAcordo
                                };
                                if (infoPerAnt.dtEfAcConvSpecified) infoPerAnt.dtEfAcConv = Acordo.DataEfetivaAcordo.Value;
                                // idePeriodo is built only when the acordo has diferenças. An
                                // acordo without them is emitted with no period list.
                                if (Acordo.Diferencas.Count > 0)
                                {
                                    infoPerAnt.idePeriodo = new List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodo>();
                                    foreach (EventoDeDesligamentoDemonstrativoAcordoDiferenca Diferenca in Acordo.Diferencas)
                                    {
                                        // perRef comes from the period's DateTime through
                                        // FormatoAnoMes. ObterPorId stores that DateTime from the
                                        // PeriodoReferenciaeSocial column.
                                        eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodo idePeriodo = new eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodo
                                        {
                                            perRef = Diferenca.PeriodoReferenciaeSocial.FormatoAnoMes()
                                        };
                                        // Estabelecimentos of a period map to ideEstabLot. The
                                        // null-when-empty rules for infoAgNocivo and infoSimples
                                        // match the current-period branch.
                                        if (Diferenca.Estabelecimentos.Count > 0)
                                        {
                                            idePeriodo.ideEstabLot = new List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLot>();
                                            foreach (EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimento Estabelecimento in Diferenca.Estabelecimentos)
                                            {
                                                eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLot ideEstabLot = new eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLot
                                                {
                                                    tpInsc = Estabelecimento.TipoInscricaoLotacao.ConverterParaSByte(),
                                                    nrInsc = Estabelecimento.InscricaoLotacao,
                                                    codLotacao = Estabelecimento.LotacaoeSocial,
                                                    infoAgNocivo = string.IsNullOrEmpty(Estabelecimento.GrauExposicaoAgNocivoeSocial) ? null : new eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLotInfoAgNocivo
                                                    {
                                                        grauExp = Estabelecimento.GrauExposicaoAgNocivoeSocial.ConverterParaSByte()
                                                    },
                                                    infoSimples = string.IsNullOrEmpty(Estabelecimento.IndicSubstContrSimples) ? null : new eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLotInfoSimples
                                                    {
                                                        indSimples = Estabelecimento.IndicSubstContrSimples.ConverterParaSByte()
                                                    }
                                                };
                                                // Rubricas of an earlier-period estabelecimento map
                                                // with the same field and Specified rules as the
                                                // current-period rubricas, but into the
                                                // earlier-period detVerbas type.
                                                if (Estabelecimento.Rubricas.Count > 0)
                                                {
                                                    ideEstabLot.detVerbas = new List<eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLotDetVerbas>();
                                                    foreach (EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimentoRubrica Rubrica in Estabelecimento.Rubricas)
                                                    {
                                                        eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLotDetVerbas detVerbas = new eSocialEvtDesligInfoDesligVerbasRescDmDevIdeADCIdePeriodoIdeEstabLotDetVerbas
                                                        {
                                                            codRubr = Rubrica.RubricaeSocial,
                                                            ideTabRubr = Rubrica.IdentificacaoTabRubrica,
                                                            qtdRubrSpecified = Rubrica.QuantidadeRubrica.HasValue,
                                                            fatorRubrSpecified = Rubrica.FatorRubrica.HasValue,
                                                            vrUnitSpecified = Rubrica.ValorUnitarioRubrica.HasValue,
                                                            vrRubr = Rubrica.ValorTotalRubrica
                                                        };
                                                        // Optional values are copied only when their
                                                        // Specified flag was set from HasValue in the
                                                        // initializer above.
                                                        if (detVerbas.qtdRubrSpecified) detVerbas.qtdRubr = Rubrica.QuantidadeRubrica.Value;
                                                        if (detVerbas.fatorRubrSpecified) detVerbas.fatorRubr = Rubrica.FatorRubrica.Value;
                                                        if (detVerbas.vrUnitSpecified) detVerbas.vrUnit = Rubrica.ValorUnitarioRubrica.Value;
                                                        ideEstabLot.detVerbas.Add(detVerbas);
                                                    }
                                                }
                                                idePeriodo.ideEstabLot.Add(ideEstabLot);
                                            }
                                        }
                                        infoPerAnt.idePeriodo.Add(idePeriodo);
                                    }
                                }
                                verbasRescDmDev.infoPerAnt.Add(infoPerAnt);
                            }
                        }
                        // The dmDev entry is added after its branch is complete, so a
                        // demonstrativo with both inner lists empty still yields an entry holding
                        // only ideDmDev.
                        infoDeslig.verbasResc.dmDev.Add(verbasRescDmDev);
                    }
                }
                // infoMV exists only when at least one other-employer pay row was loaded. Its
                // indMV comes from the event-level IndicadorContribPrev and not from the rows
                // themselves.
                if (Evento.RemuneracoesOutraEmpresa.Count > 0)
                {
                    infoDeslig.verbasResc.infoMV = new eSocialEvtDesligInfoDesligVerbasRescInfoMV
                    {
                        indMV = Evento.IndicadorContribPrev.ConverterParaSByte()
                    };
                    // The remuneration list is created before the loop, so the Add calls below
                    // always have a list to append to.
                    infoDeslig.verbasResc.infoMV.remunOutrEmpr = new List<TRemunOutrasEmpresas>();
                    foreach (EventoDeDesligamentoRemuneracaoOutraEmpresa RemuneracaoOutraEmpresa in Evento.RemuneracoesOutraEmpresa)
                    {
                        // One TRemunOutrasEmpresas per loaded row, with the employer registration
                        // type converted to sbyte and the value copied directly.
                        infoDeslig.verbasResc.infoMV.remunOutrEmpr.Add(new TRemunOutrasEmpresas
                        {
                            tpInsc = RemuneracaoOutraEmpresa.TipoInscrEmpregador.ConverterParaSByte(),
                            nrInsc = RemuneracaoOutraEmpresa.InscricaoEmpregador,
                            codCateg = RemuneracaoOutraEmpresa.CategoriaTrabalhador,
                            vlrRemunOE = RemuneracaoOutraEmpresa.ValoreSocial
                        });
                    }
                }
            }
            // Any exception thrown in this method surfaces in MapearEventoParaEventoDoeSocial,
            // which wraps it with the event id.
            return infoDeslig;
        }

        #endregion

        #endregion

        #region [ MÉTODOS ESPECÍFICOS PARA A CLASSE DADOS.DESLIGAMENTO.VERSAO_2_2_02.REPOSITORIOS.REPOSITORIODEDESLIGAMENTO ]

        #region [ OVERRIDES ]

        /// <summary>
        /// Loads the common event fields through the base class and then fills the 2299-specific
        /// data. Every query is filtered by EventoeSocial.
        /// </summary>
        public override EventoDeDesligamento ObterPorId(string EventoeSocial)
        {
            // The base load runs first and supplies the Evento instance. The header and every
            // child collection are then written into it.
            EventoDeDesligamento Evento = base.ObterPorId(EventoeSocial);

            // Parameters are added before each ExecutarConsulta call, one for every :name
            // placeholder in that query's SQL text.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Rows[0] expects exactly one header row for the event. If no row exists, indexing the
            // empty DataRowCollection throws before any field is set.
            DataRow RowConfigGerais = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrReciboeSocialRetificacao,
                CPF,
                PIS,
                MatriculaeSocial,
                CausaRescisaoeSocial,
                DataDesligamento,
                IndicPagtoAvisoPrevioInd,
                DataProjFimAvisoPrevioInd,
                IndicativoPensaoAlimenticia,
                PercentualPensaoAlimenticia,
                ValorPensaoAlimenticia,
                NumeroAtestadoObito,
                NrProcessoTrabalhista,
                IndicCumprParcialAvisoPrevio,
                InscricaoEmprSucessora,
                IndicadorContribPrev
            From
                RheSocialEventos2299
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];
            // The header columns map one-to-one onto entity properties. The Campo<T> type argument
            // decides nullability, so nullable columns use DateTime? or decimal?.
            Evento.NrReciboeSocialRetificacao = RowConfigGerais.Campo<string>("NrReciboeSocialRetificacao");
            Evento.CPF = RowConfigGerais.Campo<string>("CPF");
            Evento.PIS = RowConfigGerais.Campo<string>("PIS");
            Evento.MatriculaeSocial = RowConfigGerais.Campo<string>("MatriculaeSocial");
            Evento.CausaRescisaoeSocial = RowConfigGerais.Campo<string>("CausaRescisaoeSocial");
            // DataDesligamento is read as a non-nullable DateTime, while the projected notice end
            // date below is nullable. MapearDesligamento relies on the nullable one to set
            // dtProjFimAPISpecified.
            Evento.DataDesligamento = RowConfigGerais.Campo<DateTime>("DataDesligamento");
            Evento.IndicPagtoAvisoPrevioInd = RowConfigGerais.Campo<string>("IndicPagtoAvisoPrevioInd");
            Evento.DataProjFimAvisoPrevioInd = RowConfigGerais.Campo<DateTime?>("DataProjFimAvisoPrevioInd");
            Evento.IndicativoPensaoAlimenticia = RowConfigGerais.Campo<string>("IndicativoPensaoAlimenticia");
            Evento.PercentualPensaoAlimenticia = RowConfigGerais.Campo<decimal?>("PercentualPensaoAlimenticia");
            Evento.ValorPensaoAlimenticia = RowConfigGerais.Campo<decimal?>("ValorPensaoAlimenticia");
            Evento.NumeroAtestadoObito = RowConfigGerais.Campo<string>("NumeroAtestadoObito");
            Evento.NrProcessoTrabalhista = RowConfigGerais.Campo<string>("NrProcessoTrabalhista");
            Evento.IndicCumprParcialAvisoPrevio = RowConfigGerais.Campo<string>("IndicCumprParcialAvisoPrevio");
            Evento.InscricaoEmprSucessora = RowConfigGerais.Campo<string>("InscricaoEmprSucessora");
            Evento.IndicadorContribPrev = RowConfigGerais.Campo<string>("IndicadorContribPrev");

            #region [ DEMONSTRATIVO VALORES ]
            {
                // Current-period chain, table suffixes ApuRec, ApuLot and ApuRub. Each level is
                // queried once for each parent row, so 2 recibos with 3 lotações each cost 1 + 2 +
                // 6 = 9 queries here.
                ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                DataRowCollection RowsVerbas = ServicoDeDados.ExecutarConsulta(@"
            Select
                IdentificadorRecibo,
                NroOrdemRecibo
            From
                RheSocialEventos2299ApuRec
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;
                // The null and Count guard skips the loop when the event has no current-period
                // receipts. DemonstrativoValores then gets nothing from this chain.
                if (RowsVerbas != null && RowsVerbas.Count > 0)
                {
                    // Each receipt row becomes a demonstrativo. NroOrdemRecibo is not stored on
                    // the entity; it is used only as the key for the child queries.
                    foreach (DataRow RowVerbas in RowsVerbas)
                    {
                        EventoDeDesligamentoDemonstrativo Demonstrativo = new EventoDeDesligamentoDemonstrativo
                        {
                            IdentificadorRecibo = RowVerbas.Campo<string>("IdentificadorRecibo")
                        };
                        #region [ ValoresDevidos ]
                        {
                            // The lotação query is keyed by the event plus this receipt's
                            // NroOrdemRecibo.
                            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                            ServicoDeDados.AdicionarParametro("NroOrdemRecibo", RowVerbas.Campo<int>("NroOrdemRecibo"));
                            DataRowCollection RowsLotacao = ServicoDeDados.ExecutarConsulta(@"
            Select
                NroOrdemRecibo,
                NroOrdemLotacao,
                TipoInscricaoLotacao,
                InscricaoLotacao,
                LotacaoeSocial,
                GrauExposicaoAgNocivoeSocial,
                IndicSubstContrSimples 
            From
                RheSocialEventos2299ApuLot
            Where
                EventoeSocial = :EventoeSocial And 
                NroOrdemRecibo = :NroOrdemRecibo
        ").Rows;
                            // Each lotação becomes a ValorDevido. The rubrica query below needs
                            // its NroOrdemRecibo and NroOrdemLotacao.
                            if (RowsLotacao != null && RowsLotacao.Count > 0)
                            {
                                foreach (DataRow RowLotacao in RowsLotacao)
                                {
                                    // The string fields are copied raw. Empty strings for exposure
                                    // grade or the Simples indicator later make MapearDesligamento
                                    // omit those groups.
                                    EventoDeDesligamentoDemonstrativoValorDevido ValorDevido = new EventoDeDesligamentoDemonstrativoValorDevido
                                    {
                                        TipoInscricaoLotacao = RowLotacao.Campo<string>("TipoInscricaoLotacao"),
                                        InscricaoLotacao = RowLotacao.Campo<string>("InscricaoLotacao"),
                                        LotacaoeSocial = RowLotacao.Campo<string>("LotacaoeSocial"),
                                        GrauExposicaoAgNocivoeSocial = RowLotacao.Campo<string>("GrauExposicaoAgNocivoeSocial"),
                                        IndicSubstContrSimples = RowLotacao.Campo<string>("IndicSubstContrSimples")
                                    };
                                    #region [ Rubricas ]
                                    {
                                        // The rubrica query uses the three-part key event, recibo
                                        // and lotação, taken from the current lotação row.
                                        ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                                        ServicoDeDados.AdicionarParametro("NroOrdemRecibo", RowLotacao.Campo<int>("NroOrdemRecibo"));
                                        ServicoDeDados.AdicionarParametro("NroOrdemLotacao", RowLotacao.Campo<int>("NroOrdemLotacao"));
                                        // ValorTotalRubrica is read as non-nullable decimal. The
                                        // other three amounts are nullable and drive the Specified
                                        // flags during mapping.
                                        DataRowCollection RowsRubricas = ServicoDeDados.ExecutarConsulta(@"
            Select
                RubricaeSocial,
                IdentificacaoTabRubrica,
                QuantidadeRubrica,
                FatorRubrica,
                ValorUnitarioRubrica,
                ValorTotalRubrica 
            From
                RheSocialEventos2299ApuRub
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemLotacao = :NroOrdemLotacao
        ").Rows;
                                        if (RowsRubricas != null && RowsRubricas.Count > 0)
                                        {
                                            foreach (DataRow RowRubrica in RowsRubricas)
                                            {
                                                // Rubricas are appended to the lotação's
                                                // VerbasRescisorias in the row order the query
                                                // returns.
                                                ValorDevido.VerbasRescisorias.Add(new EventoDeDesligamentoDemonstrativoValorDevidoVerbaRescisoria
                                                {
                                                    RubricaeSocial = RowRubrica.Campo<string>("RubricaeSocial"),
                                                    IdentificacaoTabRubrica = RowRubrica.Campo<string>("IdentificacaoTabRubrica"),
                                                    QuantidadeRubrica = RowRubrica.Campo<decimal?>("QuantidadeRubrica"),
                                                    FatorRubrica = RowRubrica.Campo<decimal?>("FatorRubrica"),
                                                    ValorUnitarioRubrica = RowRubrica.Campo<decimal?>("ValorUnitarioRubrica"),
                                                    ValorTotalRubrica = RowRubrica.Campo<decimal>("ValorTotalRubrica")
                                                });
                                            }
                                        }
                                    }
                                    #endregion
                                    // The lotação is added after its rubricas, so it is complete
                                    // when attached to the demonstrativo.
                                    Demonstrativo.ValoresDevidos.Add(ValorDevido);
                                }
                            }
                        }
                        #endregion
                        // Demonstrativos from this chain have only ValoresDevidos filled, which
                        // steers them into the infoPerApur branch during mapping.
                        Evento.DemonstrativoValores.Add(Demonstrativo);
                    }
                }
            }
            #endregion

            #region [ REMUNERACOES PERIODOS ANTERIORES ]
            {
                // Earlier-period chain, table suffixes AntRec, AntAco, AntPer, AntLot and AntRub.
                // Its demonstrativos go into the same DemonstrativoValores list after those of the
                // current-period chain.
                ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                DataRowCollection RowsVerbas = ServicoDeDados.ExecutarConsulta(@"
            Select
                IdentificadorRecibo,
                NroOrdemRecibo
            From
                RheSocialEventos2299AntRec
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;
                // With no earlier-period receipts, the whole chain is skipped and nothing more is
                // added to DemonstrativoValores.
                if (RowsVerbas != null && RowsVerbas.Count > 0)
                {
                    foreach (DataRow RowVerbas in RowsVerbas)
                    {
                        // A new demonstrativo per AntRec row. Only RemuneracoesPeriodosAnteriores
                        // is filled for it, never ValoresDevidos.
                        EventoDeDesligamentoDemonstrativo Demonstrativo = new EventoDeDesligamentoDemonstrativo
                        {
                            IdentificadorRecibo = RowVerbas.Campo<string>("IdentificadorRecibo")
                        };
                        #region [ Acordos ]
                        {
                            // Acordos are keyed by the event and this receipt's NroOrdemRecibo.
                            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                            ServicoDeDados.AdicionarParametro("NroOrdemRecibo", RowVerbas.Campo<int>("NroOrdemRecibo"));
                            DataRowCollection RowsAcordo = ServicoDeDados.ExecutarConsulta(@"
            Select
                NroOrdemRecibo,
                NroOrdemAcordo,
                DataAcordo,
                TipoAcordoDesligamento,
                DataEfetivaAcordo,
                DescricaoAcordo
            From
                RheSocialEventos2299AntAco
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo
        ").Rows;
                            // Each acordo row becomes an Acordo. NroOrdemAcordo is kept only to
                            // key the period query.
                            if (RowsAcordo != null && RowsAcordo.Count > 0)
                            {
                                foreach (DataRow RowAcordo in RowsAcordo)
                                {
                                    // DataEfetivaAcordo is nullable and later sets
                                    // dtEfAcConvSpecified. DataAcordo is required and read as
                                    // non-nullable.
                                    EventoDeDesligamentoDemonstrativoAcordo Acordo = new EventoDeDesligamentoDemonstrativoAcordo
                                    {
                                        DataAcordo = RowAcordo.Campo<DateTime>("DataAcordo"),
                                        DataEfetivaAcordo = RowAcordo.Campo<DateTime?>("DataEfetivaAcordo"),
                                        DescricaoAcordo = RowAcordo.Campo<string>("DescricaoAcordo"),
                                        TipoAcordoDesligamento = RowAcordo.Campo<string>("TipoAcordoDesligamento")
                                    };
                                    #region [ Períodos ]
                                    {
                                        // The period query uses the event, the recibo and the
                                        // acordo as its key.
                                        ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                                        ServicoDeDados.AdicionarParametro("NroOrdemRecibo", RowAcordo.Campo<int>("NroOrdemRecibo"));
                                        ServicoDeDados.AdicionarParametro("NroOrdemAcordo", RowAcordo.Campo<int>("NroOrdemAcordo"));
                                        DataRowCollection RowsPeriodo = ServicoDeDados.ExecutarConsulta(@"
            Select
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo,
                PeriodoReferenciaeSocial
            From
                RheSocialEventos2299AntPer
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo
        ").Rows;
                                        // Each period row becomes a Diferenca holding only its
                                        // reference date. Its estabelecimentos are loaded next.
                                        if (RowsPeriodo != null && RowsPeriodo.Count > 0)
                                        {
                                            foreach (DataRow RowPeriodo in RowsPeriodo)
                                            {
                                                // PeriodoReferenciaeSocial is kept as a DateTime
                                                // here and is formatted only during mapping.
                                                EventoDeDesligamentoDemonstrativoAcordoDiferenca Periodo = new EventoDeDesligamentoDemonstrativoAcordoDiferenca
                                                {
                                                    PeriodoReferenciaeSocial = RowPeriodo.Campo<DateTime>("PeriodoReferenciaeSocial")
                                                };
                                                #region [ Estabelecimentos ]
                                                {
                                                    // The estabelecimento query adds NroOrdemPeriodo to
                                                    // the key, taking all four values from the period
                                                    // row.
                                                    ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                                                    ServicoDeDados.AdicionarParametro("NroOrdemRecibo", RowPeriodo.Campo<int>("NroOrdemRecibo"));
                                                    ServicoDeDados.AdicionarParametro("NroOrdemAcordo", RowPeriodo.Campo<int>("NroOrdemAcordo"));
                                                    ServicoDeDados.AdicionarParametro("NroOrdemPeriodo", RowPeriodo.Campo<int>("NroOrdemPeriodo"));
                                                    DataRowCollection RowsEstabelecimentos = ServicoDeDados.ExecutarConsulta(@"
            Select
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo,
                NroOrdemLotacao,
                TipoInscricaoLotacao,
                InscricaoLotacao,
                LotacaoeSocial,
                GrauExposicaoAgNocivoeSocial,
                IndicSubstContrSimples
            From
                RheSocialEventos2299AntLot
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo And 
                NroOrdemPeriodo = :NroOrdemPeriodo 
        ").Rows;
                                                    // Each estabelecimento row becomes an
                                                    // Estabelecimento. Its NroOrdemLotacao keys the
                                                    // rubrica query below.
                                                    if (RowsEstabelecimentos != null && RowsEstabelecimentos.Count > 0)
                                                    {
                                                        foreach (DataRow RowEstabelecimento in RowsEstabelecimentos)
                                                        {
                                                            // The same five descriptive columns as the
                                                            // current-period lotação, stored on the
                                                            // earlier-period type.
                                                            EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimento Estabelecimento = new EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimento
                                                            {
                                                                TipoInscricaoLotacao = RowEstabelecimento.Campo<string>("TipoInscricaoLotacao"),
                                                                InscricaoLotacao = RowEstabelecimento.Campo<string>("InscricaoLotacao"),
                                                                LotacaoeSocial = RowEstabelecimento.Campo<string>("LotacaoeSocial"),
                                                                GrauExposicaoAgNocivoeSocial = RowEstabelecimento.Campo<string>("GrauExposicaoAgNocivoeSocial"),
                                                                IndicSubstContrSimples = RowEstabelecimento.Campo<string>("IndicSubstContrSimples")
                                                            };
                                                            #region [ Rubricas ]
                                                            {
                                                                // The key values come from RowPeriodo, which matches
                                                                // this estabelecimento because the estabelecimento
                                                                // query filtered on those same values. Only
                                                                // NroOrdemLotacao comes from RowEstabelecimento.
                                                                ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                                                                ServicoDeDados.AdicionarParametro("NroOrdemRecibo", RowPeriodo.Campo<int>("NroOrdemRecibo"));
                                                                ServicoDeDados.AdicionarParametro("NroOrdemAcordo", RowPeriodo.Campo<int>("NroOrdemAcordo"));
                                                                ServicoDeDados.AdicionarParametro("NroOrdemPeriodo", RowPeriodo.Campo<int>("NroOrdemPeriodo"));
                                                                ServicoDeDados.AdicionarParametro("NroOrdemLotacao", RowEstabelecimento.Campo<int>("NroOrdemLotacao"));
                                                                DataRowCollection RowsRubricas = ServicoDeDados.ExecutarConsulta(@"
            Select
                RubricaeSocial,
                IdentificacaoTabRubrica,
                QuantidadeRubrica,
                FatorRubrica,
                ValorUnitarioRubrica,
                ValorTotalRubrica 
            From
                RheSocialEventos2299AntRub
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo And 
                NroOrdemPeriodo = :NroOrdemPeriodo And 
                NroOrdemLotacao = :NroOrdemLotacao
        ").Rows;
                                                                // Rubricas of the estabelecimento, read with the
                                                                // same nullable and non-nullable column types as the
                                                                // current-period rubricas.
                                                                if (RowsRubricas != null && RowsRubricas.Count > 0)
                                                                {
                                                                    foreach (DataRow RowRubrica in RowsRubricas)
                                                                    {
                                                                        // Appended in query row order to
                                                                        // Estabelecimento.Rubricas, which MapearDesligamento
                                                                        // turns into detVerbas.
                                                                        Estabelecimento.Rubricas.Add(new EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimentoRubrica
                                                                        {
                                                                            RubricaeSocial = RowRubrica.Campo<string>("RubricaeSocial"),
                                                                            IdentificacaoTabRubrica = RowRubrica.Campo<string>("IdentificacaoTabRubrica"),
                                                                            QuantidadeRubrica = RowRubrica.Campo<decimal?>("QuantidadeRubrica"),
                                                                            FatorRubrica = RowRubrica.Campo<decimal?>("FatorRubrica"),
                                                                            ValorUnitarioRubrica = RowRubrica.Campo<decimal?>("ValorUnitarioRubrica"),
                                                                            ValorTotalRubrica = RowRubrica.Campo<decimal>("ValorTotalRubrica")
                                                                        });
                                                                    }
                                                                }
                                                            }
                                                            #endregion
                                                            // Each level is attached to its parent only after
                                                            // its own children are loaded: estabelecimento to
                                                            // período, período to acordo, acordo to
                                                            // demonstrativo.
                                                            Periodo.Estabelecimentos.Add(Estabelecimento);
                                                        }
                                                    }
                                                }
                                                #endregion
                                                Acordo.Diferencas.Add(Periodo);
                                            }
                                        }
                                    }
                                    #endregion
                                    Demonstrativo.RemuneracoesPeriodosAnteriores.Add(Acordo);
                                }
                            }
                        }
                        #endregion
                        // The earlier-period demonstrativo joins the shared list after its full
                        // acordo tree is built.
                        Evento.DemonstrativoValores.Add(Demonstrativo);
                    }
                }
            }
            #endregion

            #region [ REMUNERACOES OUTRAS EMPRESAS ]
            {
                // Other-employer pay is a flat list keyed by the event only. MapearDesligamento
                // uses it to create infoMV when it is not empty.
                ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                DataRowCollection RowRemuns = ServicoDeDados.ExecutarConsulta(@"
            Select
                TipoInscrEmpregador,
                InscricaoEmpregador,
                CategoriaTrabalhador, 
                ValoreSocial
            From
                RheSocialEventos2299OutrosEmpr
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;
                // With no rows, RemuneracoesOutraEmpresa gets nothing from this query, and infoMV
                // is not produced during mapping.
                if (RowRemuns != null && RowRemuns.Count > 0)
                {
                    foreach (DataRow Row in RowRemuns)
                    {
                        // ValoreSocial is read as non-nullable decimal and later becomes
                        // vlrRemunOE.
                        Evento.RemuneracoesOutraEmpresa.Add(new EventoDeDesligamentoRemuneracaoOutraEmpresa
                        {
                            TipoInscrEmpregador = Row.Campo<string>("TipoInscrEmpregador"),
                            InscricaoEmpregador = Row.Campo<string>("InscricaoEmpregador"),
                            CategoriaTrabalhador = Row.Campo<string>("CategoriaTrabalhador"),
                            ValoreSocial = Row.Campo<decimal>("ValoreSocial")
                        });
                    }
                }
                // The method returns from inside this block after all three child sections have
                // run, so the event comes back with header, demonstrativos and other-employer pay
                // loaded.
                return Evento;
            }
            #endregion
        }

        /// <summary>
        /// Edits through the inherited logic first and then calls EditarCamposBase with the 2299
        /// table name.
        /// </summary>
        public override void Editar(EventoDeDesligamento Evento)
        {
            base.Editar(Evento);
            EditarCamposBase(Evento, "RHeSocialEventos2299");
        }

        /// <summary>
        /// Builds the full eSocial object: the event identification, the employer and the worker
        /// link come from the entity and application services, then infoDeslig comes from
        /// MapearDesligamento.
        /// </summary>
        public override EventoDoeSocialDeDesligamento MapearEventoParaEventoDoeSocial(EventoDeDesligamento Evento)
        {
            // An empty NrReciboeSocialRetificacao becomes null for nrRecibo. indRetif comes from
            // TipoOperacaoeSocial, and the employer registration is resolved by the
            // common-information service.
            EventoDoeSocialDeDesligamento EventoDoeSocial = new EventoDoeSocialDeDesligamento
            {
                evtDeslig = new eSocialEvtDeslig
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeEveTrab
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor(),
                        indRetif = Evento.TipoOperacaoeSocial.ObterIndicativoDeOriginalOuRetificacao(),
                        nrRecibo = string.IsNullOrEmpty(Evento.NrReciboeSocialRetificacao) ? null : Evento.NrReciboeSocialRetificacao
                    },
                    ideEmpregador = new TEmpregador
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    ideVinculo = new TIdeVinculoNisObrig
                    {
                        cpfTrab = Evento.CPF,
                        matricula = Evento.MatriculaeSocial,
                        nisTrab = Evento.PIS
                    }
                }
            };
            // Only the infoDeslig mapping is inside the try. Errors in building the header object
            // propagate unwrapped.
            try
            {
                EventoDoeSocial.evtDeslig.infoDeslig = MapearDesligamento(Evento);
            }
            catch (Exception ex)
            {
                // The rethrown exception names the operation type description and the
                // EventoeSocial id, and keeps the original exception as InnerException.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-2299 - Desligamento. EventoeSocial: {1}.", ((Enum)Evento.TipoOperacaoeSocial).ObterDescricao(),
                    Evento.EventoeSocial), ex);
            }
            // Returned only after infoDeslig was mapped without error; on failure the wrapped
            // exception leaves the method instead.
            return EventoDoeSocial;
        }
        #endregion

        #endregion
    }
}
