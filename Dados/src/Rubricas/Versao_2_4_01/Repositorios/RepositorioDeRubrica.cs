/*
 * Reads a rubric table event from the database and turns it into the XML-serializable eSocial
 * S-1010 object used for sending. ObterPorId lets the base repository load the common event data
 * first, then fills the rubric fields from RheSocialEventos1010 and the four process lists from
 * their companion tables, all keyed by the same EventoeSocial id. MapearEventoParaEventoDoeSocial
 * builds the identification and employer blocks, then picks one of three private mappers
 * (inclusion, alteration or exclusion) by the event's operation type. The mappers only read the
 * loaded event and allocate new schema objects, so the event must be fully loaded before mapping.
 */
using System;
using System.Collections.Generic;
using Dados.Base.Extensoes;
using Dominio.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Rubricas.Versao_2_4_01.Entidades;
using Dominio.Rubricas.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.Rubricas.Versao_2_4_01.Repositorios;

namespace Dados.Rubricas.Versao_2_4_01.Repositorios
{
    /// <summary>
    /// Specialises the generic event repository for the rubric event. ServicoDeDados,
    /// _configuracaoDaAplicacao and _servicoDeInformacoesComuns are not declared in this class and
    /// come from the base. This class adds the rubric-specific loading, editing and mapping on top
    /// of them.
    /// </summary>
    public class RepositorioDeRubrica : RepositorioDeEvento<EventoDeRubrica, EventoDoeSocialDeRubrica>, IRepositorioDeRubrica
    {
        #region [ Métodos ]

        /// <summary>
        /// Builds the inclusion block from the identification and the full rubric data. Each
        /// process list is allocated only when the event has at least one entry. For example, with
        /// no CP processes ideProcessoCP stays null rather than empty, and with two it holds two
        /// items in the same order as evento.ProcessosCP.
        /// </summary>
        private eSocialEvtTabRubricaInfoRubricaInclusao MapearEventoParaInclusao(EventoDeRubrica evento)
        {
            var evtInclusao = new eSocialEvtTabRubricaInfoRubricaInclusao();

            #region [ ideRubrica ]

            // fimValid is formatted directly from the nullable TerminoValidade through the
            // FormatoAnoMes extension, while the alteration mapper tests for null before
            // formatting.
            evtInclusao.ideRubrica = new TIdeRubrica
            {
                codRubr = evento.RubricaeSocial,
                ideTabRubr = evento.IdentificacaoTabRubrica,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            #endregion

            #region [ dadosRubrica ]
            evtInclusao.dadosRubrica = new TDadosRubrica
            {
                dscRubr = evento.DescricaoRubrica,
                natRubr = evento.NaturezaRubrica,
                tpRubr = evento.IndicativoTipoRubrica.ConverterParaSByte(),
                codIncCP = evento.IncidPrevRubrica,
                codIncIRRF = evento.IncidIRRFRubrica,
                codIncFGTS = evento.IncidFGTSRubrica,
                codIncSIND = evento.IncidCSRubrica
            };

            // Each process entry copies the matching fields of one item of the event's collection,
            // one to one and in enumeration order.
            if (evento.ProcessosCP.Count > 0)
            {
                evtInclusao.dadosRubrica.ideProcessoCP = new List<TDadosRubricaIdeProcessoCP>();
                foreach (var item in evento.ProcessosCP)
                {
                    evtInclusao.dadosRubrica.ideProcessoCP.Add(
                        new TDadosRubricaIdeProcessoCP
                        {
                            codSusp = item.CodigoIndicSuspProc,
                            extDecisao = item.ExtensaoDecisaoCP.ConverterParaSByte(),
                            nrProc = item.NRProcessoeSocialCP,
                            tpProc = item.TipoProcessoCP.ConverterParaSByte()
                        });
                }
            }

            // IRRF entries carry a suspension code and a process number, but no decision extent or
            // process type as CP entries do.
            if (evento.ProcessosIRRF.Count > 0)
            {
                evtInclusao.dadosRubrica.ideProcessoIRRF = new List<TDadosRubricaIdeProcessoIRRF>();
                foreach (var item in evento.ProcessosIRRF)
                {
                    evtInclusao.dadosRubrica.ideProcessoIRRF.Add(
                        new TDadosRubricaIdeProcessoIRRF
                        {
                            codSusp = item.CodigoIndicSuspProc,
                            nrProc = item.NrProcessoeSocialIRRF
                        });
                }
            }

            // FGTS entries, like the union entries after them, carry only the process number.
            if (evento.ProcessosFGTS.Count > 0)
            {
                evtInclusao.dadosRubrica.ideProcessoFGTS = new List<TDadosRubricaIdeProcessoFGTS>();
                foreach (var item in evento.ProcessosFGTS)
                {
                    evtInclusao.dadosRubrica.ideProcessoFGTS.Add(
                        new TDadosRubricaIdeProcessoFGTS
                        {
                            nrProc = item.NrProcessoeSocialFGTS
                        });
                }
            }

            if (evento.ProcessosSIND.Count > 0)
            {
                evtInclusao.dadosRubrica.ideProcessoSIND = new List<TDadosRubricaIdeProcessoSIND>();
                foreach (var item in evento.ProcessosSIND)
                {
                    evtInclusao.dadosRubrica.ideProcessoSIND.Add(
                        new TDadosRubricaIdeProcessoSIND
                        {
                            nrProc = item.NrProcessoeSocialSIND
                        });
                }
            }

            #endregion

            return evtInclusao;
        }

        /// <summary>
        /// Builds the alteration block with the same identification and rubric data as inclusion,
        /// plus an optional new validity period. The rubric and process mapping here is a parallel
        /// copy of MapearEventoParaInclusao, so a change to one must be made in the other as well.
        /// </summary>
        private eSocialEvtTabRubricaInfoRubricaAlteracao MapearEventoParaAlteracao(EventoDeRubrica evento)
        {
            var evtAlteracao = new eSocialEvtTabRubricaInfoRubricaAlteracao();

            #region [ ideRubrica ]

            evtAlteracao.ideRubrica = new TIdeRubrica
            {
                codRubr = evento.RubricaeSocial,
                ideTabRubr = evento.IdentificacaoTabRubrica,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade == null ? null : evento.TerminoValidade.Value.FormatoAnoMes()
            };

            #endregion

            #region [ dadosRubrica ]
            evtAlteracao.dadosRubrica = new TDadosRubrica
            {
                dscRubr = evento.DescricaoRubrica,
                natRubr = evento.NaturezaRubrica,
                tpRubr = evento.IndicativoTipoRubrica.ConverterParaSByte(),
                codIncCP = evento.IncidPrevRubrica,
                codIncIRRF = evento.IncidIRRFRubrica,
                codIncFGTS = evento.IncidFGTSRubrica,
                codIncSIND = evento.IncidCSRubrica
            };

            if (evento.ProcessosCP.Count > 0)
            {
                evtAlteracao.dadosRubrica.ideProcessoCP = new List<TDadosRubricaIdeProcessoCP>();
                foreach (var item in evento.ProcessosCP)
                {
                    evtAlteracao.dadosRubrica.ideProcessoCP.Add(
                        new TDadosRubricaIdeProcessoCP
                        {
                            codSusp = item.CodigoIndicSuspProc,
                            extDecisao = item.ExtensaoDecisaoCP.ConverterParaSByte(),
                            nrProc = item.NRProcessoeSocialCP,
                            tpProc = item.TipoProcessoCP.ConverterParaSByte()
                        });
                }
            }

            if (evento.ProcessosIRRF.Count > 0)
            {
                evtAlteracao.dadosRubrica.ideProcessoIRRF = new List<TDadosRubricaIdeProcessoIRRF>();
                foreach (var item in evento.ProcessosIRRF)
                {
                    evtAlteracao.dadosRubrica.ideProcessoIRRF.Add(
                        new TDadosRubricaIdeProcessoIRRF
                        {
                            codSusp = item.CodigoIndicSuspProc,
                            nrProc = item.NrProcessoeSocialIRRF
                        });
                }
            }

            if (evento.ProcessosFGTS.Count > 0)
            {
                evtAlteracao.dadosRubrica.ideProcessoFGTS = new List<TDadosRubricaIdeProcessoFGTS>();
                foreach (var item in evento.ProcessosFGTS)
                {
                    evtAlteracao.dadosRubrica.ideProcessoFGTS.Add(
                        new TDadosRubricaIdeProcessoFGTS
                        {
                            nrProc = item.NrProcessoeSocialFGTS
                        });
                }
            }

            if (evento.ProcessosSIND.Count > 0)
            {
                evtAlteracao.dadosRubrica.ideProcessoSIND = new List<TDadosRubricaIdeProcessoSIND>();
                foreach (var item in evento.ProcessosSIND)
                {
                    evtAlteracao.dadosRubrica.ideProcessoSIND.Add(
                        new TDadosRubricaIdeProcessoSIND
                        {
                            nrProc = item.NrProcessoeSocialSIND
                        });
                }
            }

            // novaValidade is built only when a new start month exists. A new end month without a
            // new start is not sent. A start without an end gives a period whose fimValid is null.
            if (evento.NovaValidadeIni == null)
                evtAlteracao.novaValidade = null;
            else
                evtAlteracao.novaValidade = 
                    new TPeriodoValidade
                    {
                        iniValid = evento.NovaValidadeIni.Value.FormatoAnoMes(),
                        fimValid = evento.NovaValidadeFim == null 
                                        ? null
                                        : evento.NovaValidadeFim.FormatoAnoMes()
                    };

            #endregion 

            return evtAlteracao;
        }

        /// <summary>
        /// Exclusion carries only the identification block (code, table id and validity period),
        /// with no rubric data and no process lists.
        /// </summary>
        private eSocialEvtTabRubricaInfoRubricaExclusao MapearEventoParaExclusao(EventoDeRubrica evento)
        {
            return new eSocialEvtTabRubricaInfoRubricaExclusao
            {
                ideRubrica = new TIdeRubrica
                {
                    codRubr = evento.RubricaeSocial,
                    ideTabRubr = evento.IdentificacaoTabRubrica,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes()
                }
            };
        }

        #endregion

        #region [ IRepositorioDeRubrica ]

        /// <summary>
        /// Loads the full rubric event by its eSocial id. The base call fills the common fields,
        /// then five queries on the same id fill the rubric fields and the CP, IRRF, FGTS and union
        /// process lists, in that order.
        /// </summary>
        public override EventoDeRubrica ObterPorId(string EventoeSocial)
        {
            // The base call must run first because it creates the instance that every later step
            // fills in and returns.
            var evento = base.ObterPorId(EventoeSocial);

            #region [ Evento da Rubrica ]

            // Binds :EventoeSocial for the query that follows. Each later query repeats this
            // binding with the same value right before it runs.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Rows[0] expects at least one matching row. If none matches, the indexer throws and
            // the method fails before any field is set, and any extra rows are ignored.
            var dadosRubrica = ServicoDeDados.ExecutarConsulta(@"
            Select
                RubricaeSocial,
                IdentificacaoTabRubrica,
                InicioValidade,
                TerminoValidade,
                DescricaoRubrica,
                NaturezaRubrica,
                IndicativoTipoRubrica,
                IncidPrevRubrica,
                IncidIRRFRubrica,
                IncidFGTSRubrica,
                IncidCSRubrica,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1010
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];

            // Campo<T> reads each column by name as the given type. TerminoValidade,
            // NovaValidadeIni and NovaValidadeFim are read as DateTime? so they can hold no value,
            // which is the case the mappers test for. InicioValidade is read as a plain DateTime.
            evento.RubricaeSocial = dadosRubrica.Campo<string>("RubricaeSocial");
            evento.IdentificacaoTabRubrica = dadosRubrica.Campo<string>("IdentificacaoTabRubrica");
            evento.InicioValidade = dadosRubrica.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = dadosRubrica.Campo<DateTime?>("TerminoValidade");
            evento.DescricaoRubrica = dadosRubrica.Campo<string>("DescricaoRubrica");
            evento.NaturezaRubrica = dadosRubrica.Campo<string>("NaturezaRubrica");
            evento.IndicativoTipoRubrica = dadosRubrica.Campo<string>("IndicativoTipoRubrica");
            evento.IncidPrevRubrica = dadosRubrica.Campo<string>("IncidPrevRubrica");
            evento.IncidIRRFRubrica = dadosRubrica.Campo<string>("IncidIRRFRubrica");
            evento.IncidFGTSRubrica = dadosRubrica.Campo<string>("IncidFGTSRubrica");
            evento.IncidCSRubrica = dadosRubrica.Campo<string>("IncidCSRubrica");
            evento.NovaValidadeIni = dadosRubrica.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = dadosRubrica.Campo<DateTime?>("NovaValidadeFim");

            #endregion

            #region [ Processos CP ]

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            var processosCp = ServicoDeDados.ExecutarConsulta(@"
            Select
                TipoProcessoCP,
                NRProcessoeSocialCP,
                ExtensaoDecisaoCP,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcCP
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // With a null result or no rows, ProcessosCP is left as the base call left it.
            // Otherwise each row becomes one entry, appended in the order the query returns them,
            // which has no ORDER BY.
            if (processosCp != null && processosCp.Count > 0)
            {
                foreach (System.Data.DataRow row in processosCp)
                {
                    evento.ProcessosCP.Add(
                        new EventoDeRubricaProcessoCP
                        {
                            CodigoIndicSuspProc = row.Campo<string>("CodigoIndicSuspProc"),
                            ExtensaoDecisaoCP = row.Campo<string>("ExtensaoDecisaoCP"),
                            NRProcessoeSocialCP = row.Campo<string>("NRProcessoeSocialCP"),
                            TipoProcessoCP = row.Campo<string>("TipoProcessoCP"),
                        });
                }
            }

            #endregion

            #region [ Processos IRRF ]

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            var processosIrrf = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrProcessoeSocialIRRF,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcIRRF
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // Same pattern as CP: an empty result adds nothing, and each row adds one IRRF entry
            // with its suspension code and process number.
            if (processosIrrf != null && processosIrrf.Count > 0)
            {
                foreach (System.Data.DataRow row in processosIrrf)
                {
                    evento.ProcessosIRRF.Add(
                        new EventoDeRubricaProcessoIRRF
                        {
                            CodigoIndicSuspProc = row.Campo<string>("CodigoIndicSuspProc"),
                            NrProcessoeSocialIRRF = row.Campo<string>("NrProcessoeSocialIRRF")
                        });
                }
            }

            #endregion

            #region [ Processos FGTS ]

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            var processosFgts = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrProcessoeSocialFGTS,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcFGTS
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // FGTS rows also store CodigoIndicSuspProc on the entity, alongside the process
            // number.
            if (processosFgts != null && processosFgts.Count > 0)
            {
                foreach (System.Data.DataRow row in processosFgts)
                {
                    evento.ProcessosFGTS.Add(
                        new EventoDeRubricaProcessoFGTS
                        {
                            CodigoIndicSuspProc = row.Campo<string>("CodigoIndicSuspProc"),
                            NrProcessoeSocialFGTS = row.Campo<string>("NrProcessoeSocialFGTS")
                        });
                }
            }

            #endregion

            #region [ Processos SIND ]

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            var processosSind = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrProcessoeSocialSIND,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcSIND
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // Union processes are read last, with the same empty-result handling as the other
            // three lists.
            if (processosSind != null && processosSind.Count > 0)
            {
                foreach (System.Data.DataRow row in processosSind)
                {
                    evento.ProcessosSIND.Add(
                        new EventoDeRubricaProcessoSIND
                        {
                            CodigoIndicSuspProc = row.Campo<string>("CodigoIndicSuspProc"),
                            NrProcessoeSocialSIND = row.Campo<string>("NrProcessoeSocialSIND")
                        });
                }
            }

            #endregion

            return evento;
        }

        /// <summary>
        /// Runs the base edit first, then EditarCamposBase against the rubric event table for the
        /// same event. The table name is passed as a literal string, so it must match the table the
        /// database actually uses.
        /// </summary>
        public override void Editar(EventoDeRubrica Evento)
        {
            base.Editar(Evento);
            EditarCamposBase(Evento, "RHeSocialEventos1010");
        }

        /// <summary>
        /// Builds the serializable S-1010 document. Id is the event's eSocial id. The ideEvento
        /// header takes the environment from user settings, the emission process from app settings
        /// and the emitter version from the common-information service. The employer number is
        /// resolved by that same service from the company, the inscription type and the stored
        /// number.
        /// </summary>
        public override EventoDoeSocialDeRubrica MapearEventoParaEventoDoeSocial(EventoDeRubrica Evento)
        {
            var eventoDoeSocial = new EventoDoeSocialDeRubrica
            {
                evtTabRubrica = new eSocialEvtTabRubrica
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro
                    {
                        tpAmb = base._configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = base._configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor()
                    },
                    ideEmpregador = new TEmpregador
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(
                                    Evento.Empresa,
                                    Evento.TipoDeInscricaoDoEmpregador,
                                    Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    infoRubrica = new eSocialEvtTabRubricaInfoRubrica()
                }
            };

            // An operation type other than inclusion, alteration or exclusion matches no branch.
            // In that case Item stays null and the document is returned without a rubric block.
            try
            {
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                    eventoDoeSocial.evtTabRubrica.infoRubrica.Item = MapearEventoParaInclusao(Evento);

                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                    eventoDoeSocial.evtTabRubrica.infoRubrica.Item = MapearEventoParaAlteracao(Evento);

                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                    eventoDoeSocial.evtTabRubrica.infoRubrica.Item = MapearEventoParaExclusao(Evento);
            }
            catch (Exception e)
            {
                // Any exception raised inside a mapper, including one from a conversion, is
                // rethrown as a general Exception naming the operation's description and the event
                // id. The original exception is kept as the inner exception for diagnosis.
                throw new Exception(
                    string.Format("Erro ao mapear {0} do evento S-1010 - Rúbricas. EventoeSocial: {1}.",
                                Evento.TipoOperacaoeSocial.ObterDescricao(),
                                Evento.EventoeSocial),
                 e);
            }

            // The returned document holds whatever the chosen mapper produced; no schema
            // validation is done in this method.
            return eventoDoeSocial;
        }

        #endregion
    }
}
