/*
 * Loads a stored S-1202 remuneration event for a servant in a Regime Próprio de Previdência Social
 * and converts it into the eSocial object graph. ObterPorId starts from the base repository's
 * event, fills the worker header, then runs one query per node to build two trees into the same
 * Demonstrativos list: current-period receipts (ApuRec → ApuLot → ApuRem → ApuRub) and
 * prior-period receipts (AntRec → AntAco → AntPer → AntLot → AntRem → AntRub).
 * MapearEventoParaEventoDoeSocial builds the event header and identification blocks, then calls
 * the private Mapear to walk the Demonstrativos and produce dmDev. Editar defers to the base class
 * and then updates the common columns of the S-1202 table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.Extensoes;
using Dominio.RemuneracaoDeServidor.Versao_2_2_02.Entidades;
using Dominio.RemuneracaoDeServidor.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.RemuneracaoDeServidor.Versao_2_2_02.Repositorios;

namespace Dados.RemuneracaoDeServidor.Versao_2_2_02.Repositorios
{
    /// <summary>
    /// Repository for S-1202 events, specialising the generic event repository with this event's
    /// domain type and its eSocial counterpart.
    /// </summary>
    public class RepositorioDeRemuneracaoDeServidor : RepositorioDeEvento<EventoDeRemuneracaoDeServidor, EventoDoeSocialDeRemuneracaoDeServidor>, IRepositorioDeRemuneracaoDeServidor
    {
        #region Métodos de Mapeamento do Evento para o Objeto do eSocial

        /// <summary>
        /// Turns each demonstrativo into one dmDev in the same order. A demonstrativo with
        /// establishments yields infoPerApur, one with only agreements yields infoPerAnt, and one
        /// with neither keeps just ideDmDev. ObterPorId fills only Estabelecimentos for
        /// current-period receipts and only Acordos for prior-period ones, which is what this
        /// either-or split relies on.
        /// </summary>
        private List<eSocialEvtRmnRPPSDmDev> Mapear(EventoDeRemuneracaoDeServidor Evento)
        {
            // The result stays empty when the event has no demonstrativos.
            var demonstrativos = new List<eSocialEvtRmnRPPSDmDev>();

            foreach (var demonstrativo in Evento.Demonstrativos)
            {
                // ideDmDev carries the receipt identifier read from IdentificadorRecibo in
                // ObterPorId.
                var dmDev = new eSocialEvtRmnRPPSDmDev { ideDmDev = demonstrativo.IdentificadorRecibo };

                // Establishments take precedence. If a demonstrativo has both establishments and
                // agreements, the agreements are not mapped.
                if (demonstrativo.Estabelecimentos.Count > 0)
                {
                    // The list is created only when there is at least one establishment, so
                    // infoPerApur stays null otherwise.
                    dmDev.infoPerApur = new List<eSocialEvtRmnRPPSDmDevIdeEstab>();

                    foreach (var estabelecimento in demonstrativo.Estabelecimentos)
                    {
                        var infoPerApur = new eSocialEvtRmnRPPSDmDevIdeEstab
                        {
                            tpInsc = estabelecimento.TipoInscricaoLotacao.ConverterParaSByte(),
                            nrInsc = estabelecimento.InscricaoLotacao
                        };

                        // remunPerApur is created only when the establishment has apurações, and
                        // stays null for an establishment with none.
                        if (estabelecimento.Apuracoes.Count > 0)
                        {
                            // Each apuração becomes one remunPerApur entry holding the eSocial
                            // matrícula and worker category.
                            infoPerApur.remunPerApur = new List<eSocialEvtRmnRPPSDmDevIdeEstabRemunPerApur>();

                            foreach (var apuracao in estabelecimento.Apuracoes)
                            {
                                var remunPerApur = new eSocialEvtRmnRPPSDmDevIdeEstabRemunPerApur
                                {
                                    matricula = apuracao.MatriculaeSocial,
                                    codCateg = apuracao.CategoriaTrabalhador
                                };

                                // itensRemun stays null when the apuração has no rubricas.
                                if (apuracao.Rubricas.Count > 0)
                                {
                                    remunPerApur.itensRemun = new List<TItemRemunRPPS>();

                                    foreach (var rubrica in apuracao.Rubricas)
                                    {
                                        // The three optional amounts use the XmlSerializer
                                        // "Specified" convention. Each flag mirrors HasValue on
                                        // the nullable source, and the value is copied only when
                                        // the flag is set. For example, QuantidadeRubrica = 2.5
                                        // with FatorRubrica and ValorUnitarioRubrica null gives
                                        // qtdRubrSpecified = true and qtdRubr = 2.5, while the
                                        // other two flags stay false and their fields keep their
                                        // defaults. vrRubr is always set.
                                        var itensRemun = new TItemRemunRPPS
                                        {
                                            codRubr = rubrica.RubricaeSocial,
                                            ideTabRubr = rubrica.IdentificacaoTabRubrica,
                                            qtdRubrSpecified = rubrica.QuantidadeRubrica.HasValue,
                                            fatorRubrSpecified = rubrica.FatorRubrica.HasValue,
                                            vrUnitSpecified = rubrica.ValorUnitarioRubrica.HasValue,
                                            vrRubr = rubrica.ValorTotalRubrica
                                        };

                                        // The flags were just set from HasValue, so .Value is read
                                        // only when a value exists and cannot throw here.
                                        if (itensRemun.qtdRubrSpecified)
                                            itensRemun.qtdRubr = rubrica.QuantidadeRubrica.Value;
                                        if (itensRemun.fatorRubrSpecified)
                                            itensRemun.fatorRubr = rubrica.FatorRubrica.Value;
                                        if (itensRemun.vrUnitSpecified)
                                            itensRemun.vrUnit = rubrica.ValorUnitarioRubrica.Value;

                                        remunPerApur.itensRemun.Add(itensRemun);
                                    }
                                }

                                // Added even when it has no items, so every apuração appears once
                                // under its establishment.
                                infoPerApur.remunPerApur.Add(remunPerApur);
                            }
                        }

                        // Establishments are appended even when their remunPerApur list is null.
                        dmDev.infoPerApur.Add(infoPerApur);
                    }
                }
                else if (demonstrativo.Acordos.Count > 0)
                {
                    // Prior-period branch, reached only when the demonstrativo has no
                    // establishments and at least one agreement.
                    dmDev.infoPerAnt = new List<eSocialEvtRmnRPPSDmDevIdeADC>();

                    foreach (var acordo in demonstrativo.Acordos)
                    {
                        // dtLei takes the agreement date and nrLei takes TipoAcordoDesligamento.
                        // dtEf is optional and follows the same Specified pattern as the rubric
                        // amounts.
                        var infoPerAnt = new eSocialEvtRmnRPPSDmDevIdeADC
                        {
                            dtLei = acordo.DataAcordo,
                            nrLei = acordo.TipoAcordoDesligamento,
                            dtEfSpecified = acordo.DataEfetivaAcordo.HasValue
                        };

                        // DataEfetivaAcordo is nullable; dtEf is assigned only when it has a
                        // value.
                        if (infoPerAnt.dtEfSpecified)
                            infoPerAnt.dtEf = acordo.DataEfetivaAcordo.Value;

                        // idePeriodo stays null for an agreement with no periods.
                        if (acordo.Periodos.Count > 0)
                        {
                            infoPerAnt.idePeriodo = new List<eSocialEvtRmnRPPSDmDevIdeADCIdePeriodo>();

                            foreach (var periodo in acordo.Periodos)
                            {
                                // perRef is the reference period converted by FormatoAnoMes from
                                // the DateTime loaded in ObterPorId.
                                var idePeriodo = new eSocialEvtRmnRPPSDmDevIdeADCIdePeriodo
                                {
                                    perRef = periodo.PeriodoReferenciaeSocial.FormatoAnoMes()
                                };

                                // ideEstab stays null when the period has no establishments.
                                if (periodo.Estabelecimentos.Count > 0)
                                {
                                    idePeriodo.ideEstab = new List<eSocialEvtRmnRPPSDmDevIdeADCIdePeriodoIdeEstab>();

                                    foreach (var estabelecimento in periodo.Estabelecimentos)
                                    {
                                        // Establishment identification is mapped the same way as
                                        // in the current-period branch.
                                        var ideEstab = new eSocialEvtRmnRPPSDmDevIdeADCIdePeriodoIdeEstab
                                        {
                                            tpInsc = estabelecimento.TipoInscricaoLotacao.ConverterParaSByte(),
                                            nrInsc = estabelecimento.InscricaoLotacao
                                        };

                                        // remunPerAnt stays null when the establishment has no
                                        // apurações.
                                        if (estabelecimento.Apuracoes.Count > 0)
                                        {
                                            ideEstab.remunPerAnt = new List<eSocialEvtRmnRPPSDmDevIdeADCIdePeriodoIdeEstabRemunPerAnt>();

                                            foreach (var apuracao in estabelecimento.Apuracoes)
                                            {
                                                var remunPerAnt = new eSocialEvtRmnRPPSDmDevIdeADCIdePeriodoIdeEstabRemunPerAnt
                                                {
                                                    matricula = apuracao.MatriculaeSocial,
                                                    codCateg = apuracao.CategoriaTrabalhador
                                                };

                                                if (apuracao.Rubricas.Count > 0)
                                                {
                                                    remunPerAnt.itensRemun = new List<TItemRemunRPPS>();

                                                    foreach (var rubrica in apuracao.Rubricas)
                                                    {
                                                        // This rubric mapping is identical to the
                                                        // current-period one, including the Specified
                                                        // handling of quantity, factor and unit value.
                                                        var itensRemun = new TItemRemunRPPS
                                                        {
                                                            codRubr = rubrica.RubricaeSocial,
                                                            ideTabRubr = rubrica.IdentificacaoTabRubrica,
                                                            qtdRubrSpecified = rubrica.QuantidadeRubrica.HasValue,
                                                            fatorRubrSpecified = rubrica.FatorRubrica.HasValue,
                                                            vrUnitSpecified = rubrica.ValorUnitarioRubrica.HasValue,
                                                            vrRubr = rubrica.ValorTotalRubrica
                                                        };

                                                        // Safe .Value reads, guarded by the flags derived
                                                        // from HasValue just above.
                                                        if (itensRemun.qtdRubrSpecified)
                                                            itensRemun.qtdRubr = rubrica.QuantidadeRubrica.Value;
                                                        if (itensRemun.fatorRubrSpecified)
                                                            itensRemun.fatorRubr = rubrica.FatorRubrica.Value;
                                                        if (itensRemun.vrUnitSpecified)
                                                            itensRemun.vrUnit = rubrica.ValorUnitarioRubrica.Value;

                                                        remunPerAnt.itensRemun.Add(itensRemun);
                                                    }
                                                }

                                                // The apuração is added whether or not it received
                                                // items.
                                                ideEstab.remunPerAnt.Add(remunPerAnt);
                                            }
                                        }

                                        idePeriodo.ideEstab.Add(ideEstab);
                                    }
                                }

                                // The period is added even when its ideEstab list is null.
                                infoPerAnt.idePeriodo.Add(idePeriodo);
                            }
                        }

                        // Agreements are appended in the order stored on the demonstrativo.
                        dmDev.infoPerAnt.Add(infoPerAnt);
                    }
                }

                // Every demonstrativo yields exactly one dmDev, including one with neither
                // establishments nor agreements.
                demonstrativos.Add(dmDev);
            }

            // The caller assigns this list to evtRmnRPPS.dmDev.
            return demonstrativos;
        }

        #endregion
        #region Métodos Públicos

        /// <summary>
        /// Rebuilds the full event tree for one eSocial event id. Current-period demonstrativos are
        /// added first, then prior-period ones. Every node costs one query. For example, 2 receipts
        /// with 3 establishments each and 1 apuração per establishment issue 2 ApuLot, 6 ApuRem and
        /// 6 ApuRub queries after the two top-level ones.
        /// </summary>
        public override EventoDeRemuneracaoDeServidor ObterPorId(string EventoeSocial)
        {
            // The base repository supplies the event object and its common fields. This method
            // only adds the S-1202 specific data on top.
            var evento = base.ObterPorId(EventoeSocial);

            // Parameters are added right before each query that uses them. EventoeSocial is added
            // again before every query in this method.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Takes the first row directly, so this method expects a general-data row to exist for
            // the event id.
            var dadosGerais = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrReciboeSocialRetificacao,
                CPF,
                PIS,
                NroDepRPPS
            From
                RheSocialEventos1202
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];

            // An empty receipt number here becomes null later in MapearEventoParaEventoDoeSocial.
            evento.NrReciboeSocialRetificacao = dadosGerais.Campo<string>("NrReciboeSocialRetificacao");
            evento.CPF = dadosGerais.Campo<string>("CPF");
            evento.PIS = dadosGerais.Campo<string>("PIS");
            // Read as int? so a null column keeps NroDepRPPS null.
            evento.NroDepRPPS = dadosGerais.Campo<int?>("NroDepRPPS");

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Current-period receipts. NroOrdemRecibo is the key that links each receipt to its
            // establishments.
            var demonstrativos = ServicoDeDados.ExecutarConsulta(@"
            Select
                IdentificadorRecibo,
                NroOrdemRecibo
            From
                RheSocialEventos1202ApuRec
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // A null or empty result leaves the event with no current-period demonstrativos.
            if (demonstrativos != null && demonstrativos.Count > 0)
            {
                foreach (DataRow linha in demonstrativos)
                {
                    // Only the receipt identifier is kept on the domain object. The order number
                    // is used just to query the children.
                    var demonstrativo = new EventoDeRemuneracaoDeServidorDemonstrativo
                    {
                        IdentificadorRecibo = linha.Campo<string>("IdentificadorRecibo")
                    };

                    // Each establishment query is keyed by the event id plus this receipt's order
                    // number, read as int.
                    ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                    ServicoDeDados.AdicionarParametro("NroOrdemRecibo", linha.Campo<int>("NroOrdemRecibo"));

                    // The columns NroOrdemRecibo and NroOrdemLotacao are selected so the next
                    // level can be queried from this row.
                    var estabelecimentos = ServicoDeDados.ExecutarConsulta(@"
            Select
                TipoInscricaoLotacao,
                InscricaoLotacao,
                NroOrdemRecibo,
                NroOrdemLotacao
            From
                RheSocialEventos1202ApuLot
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo
        ").Rows;

                    if (estabelecimentos != null && estabelecimentos.Count > 0)
                    {
                        // Each row becomes one establishment, and its apurações are queried with
                        // the three-part key taken from this row.
                        foreach (DataRow coluna in estabelecimentos)
                        {
                            var estabelecimento = new EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimento
                            {
                                TipoInscricaoLotacao = coluna.Campo<string>("TipoInscricaoLotacao"),
                                InscricaoLotacao = coluna.Campo<string>("InscricaoLotacao")
                            };

                            // Receipt and establishment order numbers are taken from the
                            // establishment row itself, not from the outer receipt row.
                            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                            ServicoDeDados.AdicionarParametro("NroOrdemRecibo", coluna.Campo<int>("NroOrdemRecibo"));
                            ServicoDeDados.AdicionarParametro("NroOrdemLotacao", coluna.Campo<int>("NroOrdemLotacao"));

                            // Remuneration entries under one establishment. NroOrdemRemuneracao
                            // identifies each one for the rubric query.
                            var apuracoes = ServicoDeDados.ExecutarConsulta(@"
            Select
                MatriculaeSocial,
                CategoriaTrabalhador, 
                NroOrdemRecibo,
                NroOrdemLotacao,
                NroOrdemRemuneracao
            From
                RheSocialEventos1202ApuRem
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemLotacao = :NroOrdemLotacao
        ").Rows;

                            if (apuracoes != null && apuracoes.Count > 0)
                            {
                                foreach (DataRow linhaApuracao in apuracoes)
                                {
                                    var apuracao = new EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimentoApuracao
                                    {
                                        MatriculaeSocial = linhaApuracao.Campo<string>("MatriculaeSocial"),
                                        CategoriaTrabalhador = linhaApuracao.Campo<string>("CategoriaTrabalhador")
                                    };

                                    // The rubric key combines the establishment row's receipt and
                                    // lotação numbers with this apuração's NroOrdemRemuneracao.
                                    ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                                    ServicoDeDados.AdicionarParametro("NroOrdemRecibo", coluna.Campo<int>("NroOrdemRecibo"));
                                    ServicoDeDados.AdicionarParametro("NroOrdemLotacao", coluna.Campo<int>("NroOrdemLotacao"));
                                    ServicoDeDados.AdicionarParametro("NroOrdemRemuneracao", linhaApuracao.Campo<int>("NroOrdemRemuneracao"));

                                    // QuantidadeRubrica, FatorRubrica and ValorUnitarioRubrica are
                                    // read as nullable, which drives the Specified flags in
                                    // Mapear. ValorTotalRubrica is read as non-nullable.
                                    var rubricas = ServicoDeDados.ExecutarConsulta(@"
            Select
                RubricaeSocial,
                IdentificacaoTabRubrica,
                QuantidadeRubrica,
                FatorRubrica,
                ValorUnitarioRubrica,
                ValorTotalRubrica 
            From
                RheSocialEventos1202ApuRub
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemLotacao = :NroOrdemLotacao And
                NroOrdemRemuneracao = :NroOrdemRemuneracao
        ").Rows;

                                    // With no rubric rows, the apuração keeps an empty Rubricas
                                    // list, and Mapear then leaves itensRemun null.
                                    if (rubricas != null && rubricas.Count > 0)
                                    {
                                        foreach (DataRow item in rubricas)
                                        {
                                            // Rubricas is appended to directly, so it is expected
                                            // to be initialised by the domain type.
                                            apuracao.Rubricas.Add(new EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimentoApuracaoRubrica
                                            {
                                                RubricaeSocial = item.Campo<string>("RubricaeSocial"),
                                                IdentificacaoTabRubrica = item.Campo<string>("IdentificacaoTabRubrica"),
                                                QuantidadeRubrica = item.Campo<decimal?>("QuantidadeRubrica"),
                                                FatorRubrica = item.Campo<decimal?>("FatorRubrica"),
                                                ValorUnitarioRubrica = item.Campo<decimal?>("ValorUnitarioRubrica"),
                                                ValorTotalRubrica = item.Campo<decimal>("ValorTotalRubrica")
                                            });
                                        }
                                    }

                                    // Apurações are attached before the establishment is added to
                                    // the demonstrativo; the order of these Add calls only affects
                                    // list order.
                                    estabelecimento.Apuracoes.Add(apuracao);
                                }
                            }

                            demonstrativo.Estabelecimentos.Add(estabelecimento);
                        }
                    }

                    // Current-period demonstrativos get only Estabelecimentos, which makes Mapear
                    // take the infoPerApur branch for them.
                    evento.Demonstrativos.Add(demonstrativo);
                }
            }

            // Prior-period receipts are loaded next into the same Demonstrativos list, after all
            // current-period ones.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Same shape as the current-period receipt query, read from the Ant tables.
            var demonstrativosAnterior = ServicoDeDados.ExecutarConsulta(@"
            Select
                IdentificadorRecibo,
                NroOrdemRecibo
            From
                RheSocialEventos1202AntRec
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            if (demonstrativosAnterior != null && demonstrativosAnterior.Count > 0)
            {
                foreach (DataRow linha in demonstrativosAnterior)
                {
                    var demonstrativo = new EventoDeRemuneracaoDeServidorDemonstrativo
                    {
                        IdentificadorRecibo = linha.Campo<string>("IdentificadorRecibo")
                    };

                    // In this branch the order numbers are read with Campo<string> and passed as
                    // strings to every Ant query.
                    ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                    ServicoDeDados.AdicionarParametro("NroOrdemRecibo", linha.Campo<string>("NroOrdemRecibo"));

                    // Agreements under a prior-period receipt. NroOrdemAcordo links each agreement
                    // to its periods.
                    var acordos = ServicoDeDados.ExecutarConsulta(@"
            Select
                DataAcordo,
                TipoAcordoDesligamento,
                DataEfetivaAcordo,
                NroOrdemRecibo,
                NroOrdemAcordo
            From
                RheSocialEventos1202AntAco
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo
        ").Rows;
                    if (acordos != null && acordos.Count > 0)
                    {
                        foreach (DataRow registroAcordo in acordos)
                        {
                            // DataAcordo is required and DataEfetivaAcordo nullable. Mapear turns
                            // the latter into dtEf plus dtEfSpecified.
                            var acordo = new EventoDeRemuneracaoDeServidorAcordo
                            {
                                DataAcordo = registroAcordo.Campo<DateTime>("DataAcordo"),
                                DataEfetivaAcordo = registroAcordo.Campo<DateTime?>("DataEfetivaAcordo"),
                                TipoAcordoDesligamento = registroAcordo.Campo<string>("TipoAcordoDesligamento")
                            };

                            // The period query key is event id, receipt and agreement order
                            // numbers, all taken from the agreement row.
                            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                            ServicoDeDados.AdicionarParametro("NroOrdemRecibo", registroAcordo.Campo<string>("NroOrdemRecibo"));
                            ServicoDeDados.AdicionarParametro("NroOrdemAcordo", registroAcordo.Campo<string>("NroOrdemAcordo"));

                            // NroOrdemPeriodo is selected so establishments can be fetched per
                            // period.
                            var periodos = ServicoDeDados.ExecutarConsulta(@"
            Select
                PeriodoReferenciaeSocial,
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo
            From
                RheSocialEventos1202AntPer
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo
        ").Rows;

                            if (periodos != null && periodos.Count > 0)
                            {
                                foreach (DataRow registroPeriodo in periodos)
                                {
                                    // PeriodoReferenciaeSocial is kept as a DateTime and formatted
                                    // only when mapped to perRef.
                                    var periodo = new EventoDeRemuneracaoDeServidorAcordoPeriodo
                                    {
                                        PeriodoReferenciaeSocial = registroPeriodo.Campo<DateTime>("PeriodoReferenciaeSocial")
                                    };

                                    // Establishment lookup for a period uses the four-part key
                                    // taken from the period row.
                                    ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                                    ServicoDeDados.AdicionarParametro("NroOrdemRecibo", registroPeriodo.Campo<string>("NroOrdemRecibo"));
                                    ServicoDeDados.AdicionarParametro("NroOrdemAcordo", registroPeriodo.Campo<string>("NroOrdemAcordo"));
                                    ServicoDeDados.AdicionarParametro("NroOrdemPeriodo", registroPeriodo.Campo<string>("NroOrdemPeriodo"));

                                    // Prior-period establishments, each carrying its own
                                    // NroOrdemLotacao for the next level.
                                    var estabelecimentosPeriodo = ServicoDeDados.ExecutarConsulta(@"
            Select
                TipoInscricaoLotacao,
                InscricaoLotacao,
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo,
                NroOrdemLotacao
            From
                RheSocialEventos1202AntLot
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo And
                NroOrdemPeriodo = :NroOrdemPeriodo
        ").Rows;

                                    if (estabelecimentosPeriodo != null && estabelecimentosPeriodo.Count > 0)
                                    {
                                        foreach (DataRow registroEstabelecimentoPeriodo in estabelecimentosPeriodo)
                                        {
                                            var estabelecimento = new EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimento()
                                            {
                                                TipoInscricaoLotacao = registroEstabelecimentoPeriodo.Campo<string>("TipoInscricaoLotacao"),
                                                InscricaoLotacao = registroEstabelecimentoPeriodo.Campo<string>("InscricaoLotacao")
                                            };

                                            // The five-part key for the apurações comes entirely
                                            // from this establishment row.
                                            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                                            ServicoDeDados.AdicionarParametro("NroOrdemRecibo", registroEstabelecimentoPeriodo.Campo<string>("NroOrdemRecibo"));
                                            ServicoDeDados.AdicionarParametro("NroOrdemAcordo", registroEstabelecimentoPeriodo.Campo<string>("NroOrdemAcordo"));
                                            ServicoDeDados.AdicionarParametro("NroOrdemPeriodo", registroEstabelecimentoPeriodo.Campo<string>("NroOrdemPeriodo"));
                                            ServicoDeDados.AdicionarParametro("NroOrdemLotacao", registroEstabelecimentoPeriodo.Campo<string>("NroOrdemLotacao"));

                                            // Prior-period remuneration entries under one period
                                            // establishment, each with its own
                                            // NroOrdemRemuneracao.
                                            var apuracoesPeriodo = ServicoDeDados.ExecutarConsulta(@"
            Select
                MatriculaeSocial,
                CategoriaTrabalhador,
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo,
                NroOrdemLotacao,
                NroOrdemRemuneracao
            From
                RheSocialEventos1202AntRem
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo And
                NroOrdemPeriodo = :NroOrdemPeriodo And
                NroOrdemLotacao = :NroOrdemLotacao                
        ").Rows;

                                            if (apuracoesPeriodo != null && apuracoesPeriodo.Count > 0)
                                            {
                                                foreach (DataRow registroApuracaoPeriodo in apuracoesPeriodo)
                                                {
                                                    var apuracaoPeriodo = new EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimentoApuracao()
                                                    {
                                                        MatriculaeSocial = registroApuracaoPeriodo.Campo<string>("MatriculaeSocial"),
                                                        CategoriaTrabalhador = registroApuracaoPeriodo.Campo<string>("CategoriaTrabalhador")
                                                    };

                                                    // The rubric query uses the full six-part key, taken
                                                    // entirely from the apuração row.
                                                    ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                                                    ServicoDeDados.AdicionarParametro("NroOrdemRecibo", registroApuracaoPeriodo.Campo<string>("NroOrdemRecibo"));
                                                    ServicoDeDados.AdicionarParametro("NroOrdemAcordo", registroApuracaoPeriodo.Campo<string>("NroOrdemAcordo"));
                                                    ServicoDeDados.AdicionarParametro("NroOrdemPeriodo", registroApuracaoPeriodo.Campo<string>("NroOrdemPeriodo"));
                                                    ServicoDeDados.AdicionarParametro("NroOrdemLotacao", registroApuracaoPeriodo.Campo<string>("NroOrdemLotacao"));
                                                    ServicoDeDados.AdicionarParametro("NroOrdemRemuneracao", registroApuracaoPeriodo.Campo<string>("NroOrdemRemuneracao"));

                                                    // Same columns and nullability as the current-period
                                                    // rubric query, read from the Ant rubric table.
                                                    var rubricas = ServicoDeDados.ExecutarConsulta(@"
            Select
                RubricaeSocial,
                IdentificacaoTabRubrica,
                QuantidadeRubrica,
                FatorRubrica,
                ValorUnitarioRubrica,
                ValorTotalRubrica 
            From
                RheSocialEventos1202AntRub
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo And
                NroOrdemPeriodo = :NroOrdemPeriodo And
                NroOrdemLotacao = :NroOrdemLotacao And
                NroOrdemRemuneracao = :NroOrdemRemuneracao           
        ").Rows;

                                                    if (rubricas != null && rubricas.Count > 0)
                                                    {
                                                        foreach (DataRow item in rubricas)
                                                        {
                                                            // Rubric amounts keep their nullability so that
                                                            // Mapear can set the Specified flags.
                                                            apuracaoPeriodo.Rubricas.Add(new EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimentoApuracaoRubrica
                                                            {
                                                                RubricaeSocial = item.Campo<string>("RubricaeSocial"),
                                                                IdentificacaoTabRubrica = item.Campo<string>("IdentificacaoTabRubrica"),
                                                                QuantidadeRubrica = item.Campo<decimal?>("QuantidadeRubrica"),
                                                                FatorRubrica = item.Campo<decimal?>("FatorRubrica"),
                                                                ValorUnitarioRubrica = item.Campo<decimal?>("ValorUnitarioRubrica"),
                                                                ValorTotalRubrica = item.Campo<decimal>("ValorTotalRubrica")
                                                            });
                                                        }
                                                    }

                                                    // The apuração is attached to its period
                                                    // establishment even when it has no rubricas.
                                                    estabelecimento.Apuracoes.Add(apuracaoPeriodo);
                                                }
                                            }

                                            // Establishments are attached to the period, periods
                                            // to the agreement, and agreements to the
                                            // demonstrativo, rebuilding the nesting of the Ant
                                            // tables.
                                            periodo.Estabelecimentos.Add(estabelecimento);
                                        }
                                    }

                                    acordo.Periodos.Add(periodo);
                                }
                            }

                            demonstrativo.Acordos.Add(acordo);
                        }
                    }

                    // Prior-period demonstrativos get only Acordos, so Mapear takes the infoPerAnt
                    // branch for them.
                    evento.Demonstrativos.Add(demonstrativo);
                }
            }

            // The returned event carries the base fields, the worker header and both kinds of
            // demonstrativo.
            return evento;
        }

        /// <summary>
        /// Saving runs the base edit first, then updates the common event columns in the S-1202
        /// table named here.
        /// </summary>
        public override void Editar(EventoDeRemuneracaoDeServidor Evento)
        {
            base.Editar(Evento);

            // The table name passed here selects where EditarCamposBase writes the common columns.
            EditarCamposBase(Evento, "RHeSocialEventos1202");
        }

        /// <summary>
        /// Builds the eSocial object. The environment and emission process come from configuration,
        /// the issuing application and employer inscription from the common-information service,
        /// and the worker block from the fields loaded by ObterPorId.
        /// </summary>
        public override EventoDoeSocialDeRemuneracaoDeServidor MapearEventoParaEventoDoeSocial(EventoDeRemuneracaoDeServidor Evento)
        {
            // Header fields are filled directly from the event. An empty or null
            // NrReciboeSocialRetificacao becomes null for nrRecibo. qtdDepFP is the dependant
            // count converted with ConverterParaString.
            var evento = new EventoDoeSocialDeRemuneracaoDeServidor
            {
                evtRmnRPPS = new eSocialEvtRmnRPPS
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeEveFopag
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor(),
                        indRetif = Evento.TipoOperacaoeSocial.ObterIndicativoDeOriginalOuRetificacao(),
                        nrRecibo = string.IsNullOrEmpty(Evento.NrReciboeSocialRetificacao) ? null : Evento.NrReciboeSocialRetificacao,
                    },
                    ideEmpregador = new TEmprPJ
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    ideTrabalhador = new eSocialEvtRmnRPPSIdeTrabalhador
                    {
                        cpfTrab = Evento.CPF,
                        nisTrab = Evento.PIS,
                        qtdDepFP = Evento.NroDepRPPS.ConverterParaString()
                    },
                }
            };

            // Only the dmDev mapping is inside this try. Failures while building the header
            // propagate unchanged.
            try
            {
                // Mapear returns one dmDev per demonstrativo, as built by ObterPorId.
                evento.evtRmnRPPS.dmDev = Mapear(Evento);
            }
            catch (Exception ex)
            {
                // Wraps any mapping failure with the operation description and the event id,
                // keeping the original exception as InnerException.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-1202 - Remuneração de servidor vinculado a Regime Próprio de Previd. Social. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }

            // The returned object has the header, employer, worker and dmDev blocks filled.
            return evento;
        }

        #endregion
    }

}
