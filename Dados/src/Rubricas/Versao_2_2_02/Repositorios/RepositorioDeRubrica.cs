/*
 * Converts S-1010 pay-item events between the database and the eSocial layout objects. ObterPorId
 * starts from the base lookup, reads one required row of RheSocialEventos1010, and then reads four
 * child tables. These hold the process lists for social security, income tax, FGTS and the SIND
 * group, each into its own collection. MapearEventoParaEventoDoeSocial builds the header and
 * dispatches on TipoOperacaoeSocial to one of three private mappers. Inclusion and alteration
 * share the same data block and process lists; alteration also handles a new validity period.
 * Editar updates the base record and then the 1010 table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Rubricas.Versao_2_2_02.Entidades;
using Dominio.Rubricas.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Rubricas.Versao_2_2_02.Repositorios;
using Dominio.Base.Extensoes;

namespace Dados.Rubricas.Versao_2_2_02.Repositorios
{
    /// <summary>
    /// Pay-item repository on the generic event repository. It overrides lookup, edit and eSocial
    /// mapping for the 1010 tables.
    /// </summary>
    public class RepositorioDeRubrica : RepositorioDeEvento<EventoDeRubrica, EventoDoeSocialDeRubrica>, IRepositorioDeRubrica
    {
        #region Métodos privados
        /// <summary>
        /// Builds the inclusion payload: identification, pay-item data and up to four process
        /// lists, each present only when its collection has entries.
        /// </summary>
        private eSocialEvtTabRubricaInfoRubricaInclusao MapearEventoParaInclusao(EventoDeRubrica evento)
        {
            eSocialEvtTabRubricaInfoRubricaInclusao retorno = new eSocialEvtTabRubricaInfoRubricaInclusao();

            // The pay item is identified by its code, its table identifier and its validity
            // window. The exclusion mapper uses the same four fields.
            retorno.ideRubrica = new TIdeRubrica();
            retorno.ideRubrica.codRubr = evento.RubricaeSocial;
            retorno.ideRubrica.ideTabRubr = evento.IdentificacaoTabRubrica;
            retorno.ideRubrica.iniValid = evento.InicioValidade.FormatoAnoMes();
            retorno.ideRubrica.fimValid = evento.TerminoValidade.FormatoAnoMes();

            // The data block copies the descriptive and incidence fields one-to-one. Only
            // IndicativoTipoRubrica is converted, through ConverterParaSByte.
            retorno.dadosRubrica = new TDadosRubrica();
            retorno.dadosRubrica.dscRubr = evento.DescricaoRubrica;
            retorno.dadosRubrica.natRubr = evento.NaturezaRubrica;
            retorno.dadosRubrica.tpRubr = evento.IndicativoTipoRubrica.ConverterParaSByte();
            retorno.dadosRubrica.codIncCP = evento.IncidPrevRubrica;
            retorno.dadosRubrica.codIncIRRF = evento.IncidIRRFRubrica;
            retorno.dadosRubrica.codIncFGTS = evento.IncidFGTSRubrica;
            retorno.dadosRubrica.codIncSIND = evento.IncidCSRubrica;
            retorno.dadosRubrica.repDSR = evento.RepercuteDSR;
            retorno.dadosRubrica.rep13 = evento.Repercute13Salario;
            retorno.dadosRubrica.repFerias = evento.RepercuteFerias;
            retorno.dadosRubrica.repAviso = evento.RepercuteRescisao;

            // Each of the four process lists follows the same rule: created only when the source
            // collection is non-empty, so an empty collection leaves the element unassigned. Only
            // the CP entries carry extDecisao and tpProc, both converted with ConverterParaSByte.
            if (evento.ProcessosCP.Count > 0)
            {
                retorno.dadosRubrica.ideProcessoCP = new List<TDadosRubricaIdeProcessoCP>();
                foreach (var item in evento.ProcessosCP)
                {
                    retorno.dadosRubrica.ideProcessoCP.Add(new TDadosRubricaIdeProcessoCP()
                    {
                        codSusp = item.CodigoIndicSuspProc,
                        extDecisao = item.ExtensaoDecisaoCP.ConverterParaSByte(),
                        nrProc = item.NRProcessoeSocialCP,
                        tpProc = item.TipoProcessoCP.ConverterParaSByte()
                    });
                }
            }

            // Income-tax processes carry only the suspension code and the process number.
            if (evento.ProcessosIRRF.Count > 0)
            {
                retorno.dadosRubrica.ideProcessoIRRF = new List<TDadosRubricaIdeProcessoIRRF>();
                foreach (var item in evento.ProcessosIRRF)
                {
                    retorno.dadosRubrica.ideProcessoIRRF.Add(new TDadosRubricaIdeProcessoIRRF()
                    {
                        codSusp = item.CodigoIndicSuspProc,
                        nrProc = item.NrProcessoeSocialIRRF
                    });
                }
            }

            // FGTS processes: suspension code and process number, one entry per item in collection
            // order.
            if (evento.ProcessosFGTS.Count > 0)
            {
                retorno.dadosRubrica.ideProcessoFGTS = new List<TDadosRubricaIdeProcessoFGTS>();
                foreach (var item in evento.ProcessosFGTS)
                {
                    retorno.dadosRubrica.ideProcessoFGTS.Add(new TDadosRubricaIdeProcessoFGTS()
                    {
                        codSusp = item.CodigoIndicSuspProc,
                        nrProc = item.NrProcessoeSocialFGTS
                    });
                }
            }

            // SIND processes: suspension code and process number, built only when ProcessosSIND
            // has entries.
            if (evento.ProcessosSIND.Count > 0)
            {
                retorno.dadosRubrica.ideProcessoSIND = new List<TDadosRubricaIdeProcessoSIND>();
                foreach (var item in evento.ProcessosSIND)
                {
                    retorno.dadosRubrica.ideProcessoSIND.Add(new TDadosRubricaIdeProcessoSIND()
                    {
                        codSusp = item.CodigoIndicSuspProc,
                        nrProc = item.NrProcessoeSocialSIND
                    });
                }
            }

            return retorno;
        }

        /// <summary>
        /// Builds the alteration payload: the same identification, data and process lists as the
        /// inclusion, plus an optional new validity period.
        /// </summary>
        private eSocialEvtTabRubricaInfoRubricaAlteracao MapearEventoParaAlteracao(EventoDeRubrica evento)
        {
            eSocialEvtTabRubricaInfoRubricaAlteracao retorno = new eSocialEvtTabRubricaInfoRubricaAlteracao();

            retorno.ideRubrica = new TIdeRubrica();
            retorno.ideRubrica.codRubr = evento.RubricaeSocial;
            retorno.ideRubrica.ideTabRubr = evento.IdentificacaoTabRubrica;
            retorno.ideRubrica.iniValid = evento.InicioValidade.FormatoAnoMes();
            // The end of validity is formatted only when TerminoValidade is not null; otherwise
            // fimValid is set to null.
            retorno.ideRubrica.fimValid = evento.TerminoValidade == null ? null : evento.TerminoValidade.Value.FormatoAnoMes();

            retorno.dadosRubrica = new TDadosRubrica();
            retorno.dadosRubrica.dscRubr = evento.DescricaoRubrica;
            retorno.dadosRubrica.natRubr = evento.NaturezaRubrica;
            retorno.dadosRubrica.tpRubr = evento.IndicativoTipoRubrica.ConverterParaSByte();
            retorno.dadosRubrica.codIncCP = evento.IncidPrevRubrica;
            retorno.dadosRubrica.codIncIRRF = evento.IncidIRRFRubrica;
            retorno.dadosRubrica.codIncFGTS = evento.IncidFGTSRubrica;
            retorno.dadosRubrica.codIncSIND = evento.IncidCSRubrica;
            retorno.dadosRubrica.repDSR = evento.RepercuteDSR;
            retorno.dadosRubrica.rep13 = evento.Repercute13Salario;
            retorno.dadosRubrica.repFerias = evento.RepercuteFerias;
            retorno.dadosRubrica.repAviso = evento.RepercuteRescisao;

            // The four process lists use the same non-empty rule as the inclusion mapper.
            if(evento.ProcessosCP.Count > 0)
            {
                retorno.dadosRubrica.ideProcessoCP = new List<TDadosRubricaIdeProcessoCP>();
                foreach (var item in evento.ProcessosCP)
                {
                    retorno.dadosRubrica.ideProcessoCP.Add(new TDadosRubricaIdeProcessoCP()
                    {
                        codSusp = item.CodigoIndicSuspProc,
                        extDecisao = item.ExtensaoDecisaoCP.ConverterParaSByte(),
                        nrProc = item.NRProcessoeSocialCP,
                        tpProc = item.TipoProcessoCP.ConverterParaSByte()
                    });
                }
            }

            if(evento.ProcessosIRRF.Count > 0)
            {
                retorno.dadosRubrica.ideProcessoIRRF = new List<TDadosRubricaIdeProcessoIRRF>();
                foreach (var item in evento.ProcessosIRRF)
                {
                    retorno.dadosRubrica.ideProcessoIRRF.Add(new TDadosRubricaIdeProcessoIRRF()
                    {
                        codSusp = item.CodigoIndicSuspProc,
                        nrProc = item.NrProcessoeSocialIRRF
                    });
                }
            }

            if (evento.ProcessosFGTS.Count > 0)
            {
                retorno.dadosRubrica.ideProcessoFGTS = new List<TDadosRubricaIdeProcessoFGTS>();
                foreach (var item in evento.ProcessosFGTS)
                {
                    retorno.dadosRubrica.ideProcessoFGTS.Add(new TDadosRubricaIdeProcessoFGTS()
                    {
                        codSusp = item.CodigoIndicSuspProc,
                        nrProc = item.NrProcessoeSocialFGTS
                    });
                }
            }

            if (evento.ProcessosSIND.Count > 0)
            {
                retorno.dadosRubrica.ideProcessoSIND = new List<TDadosRubricaIdeProcessoSIND>();
                foreach (var item in evento.ProcessosSIND)
                {
                    retorno.dadosRubrica.ideProcessoSIND.Add(new TDadosRubricaIdeProcessoSIND()
                    {
                        codSusp = item.CodigoIndicSuspProc,
                        nrProc = item.NrProcessoeSocialSIND
                    });
                }
            }

            // novaValidade is sent only when NovaValidadeIni is set. Its start uses the unwrapped
            // value, and its end is formatted from the nullable NovaValidadeFim.
            retorno.novaValidade = evento.NovaValidadeIni == null ? null : new TPeriodoValidade
            {
                iniValid = evento.NovaValidadeIni.Value.FormatoAnoMes(),
                fimValid = evento.NovaValidadeFim.FormatoAnoMes()
            };

            return retorno;
        }

        /// <summary>
        /// Exclusion sends only the identification block: code, table identifier and validity
        /// window.
        /// </summary>
        private eSocialEvtTabRubricaInfoRubricaExclusao MapearEventoParaExclusao(EventoDeRubrica evento)
        {
            return new eSocialEvtTabRubricaInfoRubricaExclusao()
            {
                ideRubrica = new TIdeRubrica()
                {
                    codRubr = evento.RubricaeSocial,
                    ideTabRubr = evento.IdentificacaoTabRubrica,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes()
                }
            };
        }
        #endregion

        #region Métodos da interface
        /// <summary>
        /// Rebuilds the pay-item event with five queries keyed by EventoeSocial: the main 1010 row,
        /// then the CP, IRRF, FGTS and SIND process tables.
        /// </summary>
        public override EventoDeRubrica ObterPorId(string EventoeSocial)
        {
            EventoDeRubrica evento = base.ObterPorId(EventoeSocial);

            // Every query in this method is preceded by its own AdicionarParametro for
            // :EventoeSocial; keep one call per query when adding more.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Rows[0] requires the 1010 row to exist; if it does not, the indexer throws and no
            // child table is read.
            var linha = ServicoDeDados.ExecutarConsulta(@"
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

            // Each column is copied to the property of the same name. The validity dates are read
            // as DateTime for the start and DateTime? for the end and new-period dates.
            evento.RubricaeSocial = linha.Campo<string>("RubricaeSocial");
            evento.IdentificacaoTabRubrica = linha.Campo<string>("IdentificacaoTabRubrica");
            evento.InicioValidade = linha.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = linha.Campo<DateTime?>("TerminoValidade");
            evento.DescricaoRubrica = linha.Campo<string>("DescricaoRubrica");
            evento.NaturezaRubrica = linha.Campo<string>("NaturezaRubrica");
            evento.IndicativoTipoRubrica = linha.Campo<string>("IndicativoTipoRubrica");
            evento.IncidPrevRubrica = linha.Campo<string>("IncidPrevRubrica");
            evento.IncidIRRFRubrica = linha.Campo<string>("IncidIRRFRubrica");
            evento.IncidFGTSRubrica = linha.Campo<string>("IncidFGTSRubrica");
            evento.IncidCSRubrica = linha.Campo<string>("IncidCSRubrica");
            evento.RepercuteDSR = linha.Campo<string>("RepercuteDSR");
            evento.Repercute13Salario = linha.Campo<string>("Repercute13Salario");
            evento.RepercuteFerias = linha.Campo<string>("RepercuteFerias");
            evento.RepercuteRescisao = linha.Campo<string>("RepercuteRescisao");
            evento.NovaValidadeIni = linha.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = linha.Campo<DateTime?>("NovaValidadeFim");

            // The child queries have no ORDER BY, so list order follows the database. Each
            // returned row adds one entry, so two CP rows give two ProcessosCP items.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var ProcessosCP = ServicoDeDados.ExecutarConsulta(@"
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

            // Rows are appended to the existing ProcessosCP collection; a null or empty result
            // adds nothing.
            if (ProcessosCP != null && ProcessosCP.Count > 0)
            {
                foreach (DataRow item in ProcessosCP)
                {
                    evento.ProcessosCP.Add(new EventoDeRubricaProcessoCP()
                    {
                        CodigoIndicSuspProc = item.Campo<string>("CodigoIndicSuspProc"),
                        ExtensaoDecisaoCP = item.Campo<string>("ExtensaoDecisaoCP"),
                        NRProcessoeSocialCP = item.Campo<string>("NRProcessoeSocialCP"),
                        TipoProcessoCP = item.Campo<string>("TipoProcessoCP")
                    });
                }
            }
            // Income-tax processes are read the same way into ProcessosIRRF.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var ProcessosIRRF = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrProcessoeSocialIRRF,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcIRRF
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            if (ProcessosIRRF != null && ProcessosIRRF.Count > 0)
            {
                foreach (DataRow item in ProcessosIRRF)
                {
                    evento.ProcessosIRRF.Add(new EventoDeRubricaProcessoIRRF()
                    {
                        CodigoIndicSuspProc = item.Campo<string>("CodigoIndicSuspProc"),
                        NrProcessoeSocialIRRF = item.Campo<string>("NrProcessoeSocialIRRF")
                    });
                }
            }
            // FGTS processes are read the same way into ProcessosFGTS.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var ProcessosFGTS = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrProcessoeSocialFGTS,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcFGTS
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            if (ProcessosFGTS != null && ProcessosFGTS.Count > 0)
            {
                foreach (DataRow item in ProcessosFGTS)
                {
                    evento.ProcessosFGTS.Add(new EventoDeRubricaProcessoFGTS()
                    {
                        CodigoIndicSuspProc = item.Campo<string>("CodigoIndicSuspProc"),
                        NrProcessoeSocialFGTS = item.Campo<string>("NrProcessoeSocialFGTS")
                    });
                }
            }
            // SIND processes are read the same way into ProcessosSIND; this is the last query
            // before the event is returned.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var ProcessosSIND = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrProcessoeSocialSIND,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcSIND
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            if (ProcessosSIND != null && ProcessosSIND.Count > 0)
            {
                foreach (DataRow item in ProcessosSIND)
                {
                    evento.ProcessosSIND.Add(new EventoDeRubricaProcessoSIND()
                    {
                        CodigoIndicSuspProc = item.Campo<string>("CodigoIndicSuspProc"),
                        NrProcessoeSocialSIND = item.Campo<string>("NrProcessoeSocialSIND")
                    });
                }
            }

            return evento;
        }

        public override void Editar(EventoDeRubrica Evento)
        {
            // The base edit runs first, then EditarCamposBase updates the 1010 table for this
            // event.
            base.Editar(Evento);

            this.EditarCamposBase(Evento, "RHeSocialEventos1010");
        }

        public override EventoDoeSocialDeRubrica MapearEventoParaEventoDoeSocial(EventoDeRubrica Evento)
        {
            // The header uses configuration for the environment and emission process, and
            // _servicoDeInformacoesComuns for the emitter and employer inscription. It is built
            // before the try block, so its errors are not wrapped.
            EventoDoeSocialDeRubrica novoEvento = new EventoDoeSocialDeRubrica()
            {
                evtTabRubrica = new eSocialEvtTabRubrica()
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro()
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor()
                    },
                    ideEmpregador = new TEmpregador()
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    infoRubrica = new eSocialEvtTabRubricaInfoRubrica()
                }
            };

            try
            {
                // INCLUSÃO
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    // Any operation other than the three handled here leaves infoRubrica.Item
                    // unset in the returned event.
                    novoEvento.evtTabRubrica.infoRubrica.Item = this.MapearEventoParaInclusao(Evento);
                }
                // ALTERAÇÃO
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    novoEvento.evtTabRubrica.infoRubrica.Item = this.MapearEventoParaAlteracao(Evento);
                }
                // EXCLUSÃO
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    novoEvento.evtTabRubrica.infoRubrica.Item = this.MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception ex)
            {
                // Mapper failures are rethrown with the operation description and EventoeSocial in
                // the message, keeping the original exception as the inner one.
                throw new Exception(String.Format("Erro ao mapear {0} do evento S-1010 - Rúbricas. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }

            return novoEvento;
        }
        #endregion
    }
}
