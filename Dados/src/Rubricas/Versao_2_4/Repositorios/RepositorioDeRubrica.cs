/*
 * Converts rubric-table events (named S-1010 in the error message below) between their database
 * rows and the eSocial object model. ObterPorId reads the reading side: it takes the object built
 * by the base repository, fills the rubric fields from one row of RheSocialEventos1010, and
 * appends process entries read from four child tables (CP, IRRF, FGTS and SIND).
 * MapearEventoParaEventoDoeSocial handles the sending side: it builds the header from application
 * configuration and the common-information service, then chooses one of three private mappers by
 * TipoOperacaoeSocial. The inclusion and alteration mappers fill the same identification,
 * rubric-data and process blocks; alteration adds a new validity period, and exclusion sends
 * identification only. Editar calls the base edit and then EditarCamposBase for this event's
 * table.
 */
using Dados.Base.Extensoes;
using Dominio.Base.Extensoes;
using Dominio.Base.TiposComplexos;
using Dominio.Rubricas.Versao_2_4.Entidades;
using Dominio.Rubricas.Versao_2_4.EntidadesDoeSocial;
using Dominio.Rubricas.Versao_2_4.Repositorios;
using System;
using System.Collections.Generic;
using Eventos = Dados.Repositorios.Eventos;

namespace Dados.Rubricas.Versao_2_4.Repositorios
{
    /// <summary>
    /// Specialises the generic event repository for one pair of types: EventoDeRubrica is the
    /// stored form and EventoDoeSocialDeRubrica is the eSocial form. ServicoDeDados,
    /// _configuracaoDaAplicacao and _servicoDeInformacoesComuns are not declared in this class and
    /// are reached through the base class.
    /// </summary>
    public class RepositorioDeRubrica : Eventos.RepositorioDeEvento<EventoDeRubrica, EventoDoeSocialDeRubrica>, IRepositorioDeRubrica
    {
        /// <summary>
        /// Builds the inclusion payload by copying fields one by one. The type indicator and
        /// process codes go through ConverterParaSByte, and validity dates are turned into
        /// year-month text by FormatoAnoMes.
        /// </summary>
        private eSocialEvtTabRubricaInfoRubricaInclusao MapearEventoParaInclusao(EventoDeRubrica evento)
        {
            eSocialEvtTabRubricaInfoRubricaInclusao informacoesDoEvento = new eSocialEvtTabRubricaInfoRubricaInclusao();

            // TerminoValidade is nullable (it is read as DateTime? in ObterPorId) and is passed
            // straight to FormatoAnoMes here, whereas the alteration mapper tests it for null
            // first.
            informacoesDoEvento.ideRubrica = new TIdeRubrica
            {
                codRubr = evento.RubricaeSocial,
                ideTabRubr = evento.IdentificacaoTabRubrica,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            informacoesDoEvento.dadosRubrica = new TDadosRubrica
            {
                dscRubr = evento.DescricaoRubrica,
                natRubr = evento.NaturezaRubrica,
                tpRubr = evento.IndicativoTipoRubrica.ConverterParaSByte(),
                codIncCP = evento.IncidPrevRubrica,
                codIncIRRF = evento.IncidIRRFRubrica,
                codIncFGTS = evento.IncidFGTSRubrica,
                codIncSIND = evento.IncidCSRubrica,
                repDSR = evento.RepercuteDSR,
                rep13 = evento.Repercute13Salario,
                repFerias = evento.RepercuteFerias,
                repAviso = evento.RepercuteRescisao
            };

            // A process list is created only when the event has at least one entry, so an event
            // with no CP processes leaves ideProcessoCP null rather than holding an empty list;
            // the IRRF, FGTS and SIND blocks below follow the same pattern.
            if (evento.ProcessosCP.Count > 0)
            {
                informacoesDoEvento.dadosRubrica.ideProcessoCP = new List<TDadosRubricaIdeProcessoCP>();

                // CP entries are the only process entries that carry extDecisao and tpProc; both
                // are converted to sbyte like tpRubr, while codSusp and nrProc are copied as they
                // are.
                foreach (EventoDeRubricaProcessoCP processoCP in evento.ProcessosCP)
                {
                    informacoesDoEvento.dadosRubrica.ideProcessoCP.Add(new TDadosRubricaIdeProcessoCP
                    {
                        codSusp = processoCP.CodigoIndicSuspProc,
                        extDecisao = processoCP.ExtensaoDecisaoCP.ConverterParaSByte(),
                        nrProc = processoCP.NRProcessoeSocialCP,
                        tpProc = processoCP.TipoProcessoCP.ConverterParaSByte()
                    });
                }
            }

            // IRRF entries map only the suspension code and the process number, and that number is
            // read from the IRRF-specific property.
            if (evento.ProcessosIRRF.Count > 0)
            {
                informacoesDoEvento.dadosRubrica.ideProcessoIRRF = new List<TDadosRubricaIdeProcessoIRRF>();

                foreach (EventoDeRubricaProcessoIRRF processoIRRF in evento.ProcessosIRRF)
                {
                    informacoesDoEvento.dadosRubrica.ideProcessoIRRF.Add(new TDadosRubricaIdeProcessoIRRF
                    {
                        codSusp = processoIRRF.CodigoIndicSuspProc,
                        nrProc = processoIRRF.NrProcessoeSocialIRRF
                    });
                }
            }

            // FGTS entries have the same two-field shape as IRRF, with the number taken from
            // NrProcessoeSocialFGTS.
            if (evento.ProcessosFGTS.Count > 0)
            {
                informacoesDoEvento.dadosRubrica.ideProcessoFGTS = new List<TDadosRubricaIdeProcessoFGTS>();

                foreach (EventoDeRubricaProcessoFGTS processoFGTS in evento.ProcessosFGTS)
                {
                    informacoesDoEvento.dadosRubrica.ideProcessoFGTS.Add(new TDadosRubricaIdeProcessoFGTS
                    {
                        codSusp = processoFGTS.CodigoIndicSuspProc,
                        nrProc = processoFGTS.NrProcessoeSocialFGTS
                    });
                }
            }

            // SIND entries have the same two-field shape, with the number taken from
            // NrProcessoeSocialSIND.
            if (evento.ProcessosSIND.Count > 0)
            {
                informacoesDoEvento.dadosRubrica.ideProcessoSIND = new List<TDadosRubricaIdeProcessoSIND>();

                foreach (EventoDeRubricaProcessoSIND processoSIND in evento.ProcessosSIND)
                {
                    informacoesDoEvento.dadosRubrica.ideProcessoSIND.Add(new TDadosRubricaIdeProcessoSIND
                    {
                        codSusp = processoSIND.CodigoIndicSuspProc,
                        nrProc = processoSIND.NrProcessoeSocialSIND
                    });
                }
            }

            return informacoesDoEvento;
        }

        /// <summary>
        /// Builds the alteration payload, which repeats the inclusion mapping of ideRubrica,
        /// dadosRubrica and the process lists without sharing code with it. A field added to one
        /// mapper therefore has to be added to the other separately.
        /// </summary>
        private eSocialEvtTabRubricaInfoRubricaAlteracao MapearEventoParaAlteracao(EventoDeRubrica evento)
        {
            eSocialEvtTabRubricaInfoRubricaAlteracao informacoesDoEvento = new eSocialEvtTabRubricaInfoRubricaAlteracao();

            informacoesDoEvento.ideRubrica = new TIdeRubrica
            {
                codRubr = evento.RubricaeSocial,
                ideTabRubr = evento.IdentificacaoTabRubrica,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade == null ? null : evento.TerminoValidade.Value.FormatoAnoMes()
            };

            informacoesDoEvento.dadosRubrica = new TDadosRubrica
            {
                dscRubr = evento.DescricaoRubrica,
                natRubr = evento.NaturezaRubrica,
                tpRubr = evento.IndicativoTipoRubrica.ConverterParaSByte(),
                codIncCP = evento.IncidPrevRubrica,
                codIncIRRF = evento.IncidIRRFRubrica,
                codIncFGTS = evento.IncidFGTSRubrica,
                codIncSIND = evento.IncidCSRubrica,
                repDSR = evento.RepercuteDSR,
                rep13 = evento.Repercute13Salario,
                repFerias = evento.RepercuteFerias,
                repAviso = evento.RepercuteRescisao
            };

            // The process lists follow the same rule as in inclusion: each is built only when the
            // matching collection has entries, and stays null otherwise.
            if (evento.ProcessosCP.Count > 0)
            {
                informacoesDoEvento.dadosRubrica.ideProcessoCP = new List<TDadosRubricaIdeProcessoCP>();

                foreach (EventoDeRubricaProcessoCP processoCP in evento.ProcessosCP)
                {
                    informacoesDoEvento.dadosRubrica.ideProcessoCP.Add(new TDadosRubricaIdeProcessoCP
                    {
                        codSusp = processoCP.CodigoIndicSuspProc,
                        extDecisao = processoCP.ExtensaoDecisaoCP.ConverterParaSByte(),
                        nrProc = processoCP.NRProcessoeSocialCP,
                        tpProc = processoCP.TipoProcessoCP.ConverterParaSByte()
                    });
                }
            }

            if (evento.ProcessosIRRF.Count > 0)
            {
                informacoesDoEvento.dadosRubrica.ideProcessoIRRF = new List<TDadosRubricaIdeProcessoIRRF>();

                foreach (EventoDeRubricaProcessoIRRF processoIRRF in evento.ProcessosIRRF)
                {
                    informacoesDoEvento.dadosRubrica.ideProcessoIRRF.Add(new TDadosRubricaIdeProcessoIRRF
                    {
                        codSusp = processoIRRF.CodigoIndicSuspProc,
                        nrProc = processoIRRF.NrProcessoeSocialIRRF
                    });
                }
            }

            if (evento.ProcessosFGTS.Count > 0)
            {
                informacoesDoEvento.dadosRubrica.ideProcessoFGTS = new List<TDadosRubricaIdeProcessoFGTS>();

                foreach (EventoDeRubricaProcessoFGTS processoFGTS in evento.ProcessosFGTS)
                {
                    informacoesDoEvento.dadosRubrica.ideProcessoFGTS.Add(new TDadosRubricaIdeProcessoFGTS
                    {
                        codSusp = processoFGTS.CodigoIndicSuspProc,
                        nrProc = processoFGTS.NrProcessoeSocialFGTS
                    });
                }
            }

            if (evento.ProcessosSIND.Count > 0)
            {
                informacoesDoEvento.dadosRubrica.ideProcessoSIND = new List<TDadosRubricaIdeProcessoSIND>();

                foreach (EventoDeRubricaProcessoSIND processoSIND in evento.ProcessosSIND)
                {
                    informacoesDoEvento.dadosRubrica.ideProcessoSIND.Add(new TDadosRubricaIdeProcessoSIND
                    {
                        codSusp = processoSIND.CodigoIndicSuspProc,
                        nrProc = processoSIND.NrProcessoeSocialSIND
                    });
                }
            }

            // novaValidade is created only when NovaValidadeIni has a value; otherwise it is null.
            // NovaValidadeFim is not checked here and is passed to FormatoAnoMes as a nullable, so
            // a new start date can be sent without a new end date.
            informacoesDoEvento.novaValidade = evento.NovaValidadeIni == null ? null : new TPeriodoValidade
            {
                iniValid = evento.NovaValidadeIni.Value.FormatoAnoMes(),
                fimValid = evento.NovaValidadeFim.FormatoAnoMes()
            };

            return informacoesDoEvento;
        }

        /// <summary>
        /// Exclusion sends only the identification block. Rubric data, process lists and new
        /// validity on the event are ignored for this operation.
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

        /// <summary>
        /// Completes the event returned by the base lookup, using five queries that all filter on
        /// the same EventoeSocial.
        /// </summary>
        public override EventoDeRubrica ObterPorId(string EventoeSocial)
        {
            // The base call creates the instance and fills the common event fields; every rubric
            // field and process entry below is set on that same object.
            EventoDeRubrica evento = base.ObterPorId(EventoeSocial);

            // The query binds :EventoeSocial by name, and the parameter is added again right
            // before each of the five queries in this method; any new query should keep that same
            // pairing.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Rows[0] expects at least one row for the id. With no row, the DataRowCollection
            // indexer throws IndexOutOfRangeException before any rubric field is set, and any rows
            // after the first are ignored.
            var dadosDoEvento = ServicoDeDados.ExecutarConsulta(@"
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
                RepercuteDSR,
                Repercute13Salario,
                RepercuteFerias,
                RepercuteRescisao,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1010
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];

            evento.RubricaeSocial = dadosDoEvento.Campo<string>("RubricaeSocial");
            evento.IdentificacaoTabRubrica = dadosDoEvento.Campo<string>("IdentificacaoTabRubrica");
            // InicioValidade is read as a non-nullable DateTime, while TerminoValidade,
            // NovaValidadeIni and NovaValidadeFim are read as DateTime?, which matches the null
            // tests the mappers make on them.
            evento.InicioValidade = dadosDoEvento.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = dadosDoEvento.Campo<DateTime?>("TerminoValidade");
            evento.DescricaoRubrica = dadosDoEvento.Campo<string>("DescricaoRubrica");
            evento.NaturezaRubrica = dadosDoEvento.Campo<string>("NaturezaRubrica");
            // Indicator codes are kept as strings here and are converted to sbyte only when they
            // are mapped to the eSocial object.
            evento.IndicativoTipoRubrica = dadosDoEvento.Campo<string>("IndicativoTipoRubrica");
            evento.IncidPrevRubrica = dadosDoEvento.Campo<string>("IncidPrevRubrica");
            evento.IncidIRRFRubrica = dadosDoEvento.Campo<string>("IncidIRRFRubrica");
            evento.IncidFGTSRubrica = dadosDoEvento.Campo<string>("IncidFGTSRubrica");
            evento.IncidCSRubrica = dadosDoEvento.Campo<string>("IncidCSRubrica");
            evento.RepercuteDSR = dadosDoEvento.Campo<string>("RepercuteDSR");
            evento.Repercute13Salario = dadosDoEvento.Campo<string>("Repercute13Salario");
            evento.RepercuteFerias = dadosDoEvento.Campo<string>("RepercuteFerias");
            evento.RepercuteRescisao = dadosDoEvento.Campo<string>("RepercuteRescisao");
            evento.NovaValidadeIni = dadosDoEvento.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = dadosDoEvento.Campo<DateTime?>("NovaValidadeFim");

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Every row in the CP child table that matches the event becomes one process entry.
            // There is no ORDER BY, so entries keep whatever order the database returns.
            var dadosDosProcessosCP = ServicoDeDados.ExecutarConsulta(@"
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

            // Rows are appended to the ProcessosCP collection already on the instance from the
            // base lookup; when there are no rows, the loop is skipped and that collection stays
            // as the base left it.
            if (dadosDosProcessosCP != null && dadosDosProcessosCP.Count > 0)
            {
                foreach (System.Data.DataRow dadosDoProcessoCP in dadosDosProcessosCP)
                {
                    evento.ProcessosCP.Add(new EventoDeRubricaProcessoCP
                    {
                        CodigoIndicSuspProc = dadosDoProcessoCP.Campo<string>("CodigoIndicSuspProc"),
                        ExtensaoDecisaoCP = dadosDoProcessoCP.Campo<string>("ExtensaoDecisaoCP"),
                        NRProcessoeSocialCP = dadosDoProcessoCP.Campo<string>("NRProcessoeSocialCP"),
                        TipoProcessoCP = dadosDoProcessoCP.Campo<string>("TipoProcessoCP")
                    });
                }
            }

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // The IRRF, FGTS and SIND queries select only the process number and suspension code,
            // which are the two fields their mappers send.
            var dadosDosProcessosIRRF = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrProcessoeSocialIRRF,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcIRRF
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            if (dadosDosProcessosIRRF != null && dadosDosProcessosIRRF.Count > 0)
            {
                foreach (System.Data.DataRow dadosDoProcessoIRRF in dadosDosProcessosIRRF)
                {
                    evento.ProcessosIRRF.Add(new EventoDeRubricaProcessoIRRF
                    {
                        CodigoIndicSuspProc = dadosDoProcessoIRRF.Campo<string>("CodigoIndicSuspProc"),
                        NrProcessoeSocialIRRF = dadosDoProcessoIRRF.Campo<string>("NrProcessoeSocialIRRF")
                    });
                }
            }

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var dadosDosProcessosFGTS = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrProcessoeSocialFGTS,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcFGTS
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // FGTS rows are appended to ProcessosFGTS in the same way as the CP rows above.
            if (dadosDosProcessosFGTS != null && dadosDosProcessosFGTS.Count > 0)
            {
                foreach (System.Data.DataRow dadosDoProcessoFGTS in dadosDosProcessosFGTS)
                {
                    evento.ProcessosFGTS.Add(new EventoDeRubricaProcessoFGTS
                    {
                        CodigoIndicSuspProc = dadosDoProcessoFGTS.Campo<string>("CodigoIndicSuspProc"),
                        NrProcessoeSocialFGTS = dadosDoProcessoFGTS.Campo<string>("NrProcessoeSocialFGTS")
                    });
                }
            }

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var dadosDosProcessosSIND = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrProcessoeSocialSIND,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcSIND
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // SIND rows are appended to ProcessosSIND; this is the last child table read before
            // the event is returned.
            if (dadosDosProcessosSIND != null && dadosDosProcessosSIND.Count > 0)
            {
                foreach (System.Data.DataRow dadosDoProcessoSIND in dadosDosProcessosSIND)
                {
                    evento.ProcessosSIND.Add(new EventoDeRubricaProcessoSIND
                    {
                        CodigoIndicSuspProc = dadosDoProcessoSIND.Campo<string>("CodigoIndicSuspProc"),
                        NrProcessoeSocialSIND = dadosDoProcessoSIND.Campo<string>("NrProcessoeSocialSIND")
                    });
                }
            }

            // Returns the instance from the base lookup, now holding the rubric fields and all
            // four process collections.
            return evento;
        }

        /// <summary>
        /// Runs the base edit first, then EditarCamposBase with this event's table name; this
        /// method does not itself write the process child tables.
        /// </summary>
        public override void Editar(EventoDeRubrica Evento)
        {
            base.Editar(Evento);

            EditarCamposBase(Evento, "RHeSocialEventos1010");
        }

        /// <summary>
        /// The header comes from configuration (environment and emission process) and from the
        /// common-information service (emitting application, and the employer registration derived
        /// from the company and its inscription type and number); only infoRubrica.Item depends on
        /// the operation.
        /// </summary>
        public override EventoDoeSocialDeRubrica MapearEventoParaEventoDoeSocial(EventoDeRubrica Evento)
        {
            EventoDoeSocialDeRubrica eventoDoeSocial = new EventoDoeSocialDeRubrica
            {
                evtTabRubrica = new eSocialEvtTabRubrica
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor()
                    },
                    ideEmpregador = new TEmpregador
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    infoRubrica = new eSocialEvtTabRubricaInfoRubrica()
                }
            };

            // Only the three operations tested below set Item. Any other TipoOperacaoeSocial value
            // leaves Item unassigned and raises no error.
            try
            {
                if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    eventoDoeSocial.evtTabRubrica.infoRubrica.Item = MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    eventoDoeSocial.evtTabRubrica.infoRubrica.Item = MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    eventoDoeSocial.evtTabRubrica.infoRubrica.Item = MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-1010 - Rúbricas. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }

            // The returned object always has its header filled, while Item is set only for
            // inclusion, alteration or exclusion.
            return eventoDoeSocial;
        }
    }
}
