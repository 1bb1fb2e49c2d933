/*
 * Loads and maps S-1020 tax-allocation events for this eSocial layout. ObterPorId adds the S-1020
 * columns and third-party processes to the event that the base repository loads, and Editar
 * updates the shared fields against the S-1020 table. MapearEventoParaEventoDoeSocial builds the
 * header from configuration and services. Based on TipoOperacaoeSocial, it then places an
 * inclusion, alteration or exclusion item in infoLotacao. Each mapper reads only the domain entity
 * and returns a fresh payload object.
 */
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.Eventos.Repositorios;
using Dominio.Base.Extensoes;
using Dominio.LotacoesTributarias.Versao_2_4_01.Entidades;
using Dominio.LotacoesTributarias.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.LotacoesTributarias.Versao_2_4_01.Repositorios;
using System;
using System.Data;

namespace Dados.LotacoesTributarias.Versao_2_4_01.Repositorios
{
    /// <summary>
    /// Repository for S-1020 events; queries go through the inherited ServicoDeDados, and the
    /// header values come from the inherited configuration and common-information service.
    /// </summary>
    public class RepositorioDeLotacaoTributaria : RepositorioDeEvento<EventoDeLotacaoTributaria, EventoDoeSocialDeLotacaoTributaria>, IRepositorioDeLotacaoTributaria
    {

        #region Mapeamento

        /// <summary>
        /// Builds ideLotacao and dadosLotacao separately, attaches the process list to the FPAS
        /// block, and only then combines them into the inclusion item.
        /// </summary>
        private eSocialEvtTabLotacaoInfoLotacaoInclusao MapearEventoParaInclusao(EventoDeLotacaoTributaria evento)
        {
            var ideLotacao = new TIdeLotacao()
            {
                codLotacao = evento.LotacaoeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            // tpInscSpecified follows IsNullOrEmpty on TipoInscricaoLotacao, while tpInsc is
            // converted for every value. infoEmprParcial is created only when TipoInscContratante
            // is non-empty, and then all four contractor and owner fields are filled.
            var dadosLotacao = new TDadosLotacao()
            {
                tpLotacao = evento.TipoLotacao,
                tpInscSpecified = (!string.IsNullOrEmpty(evento.TipoInscricaoLotacao)),
                tpInsc = evento.TipoInscricaoLotacao.ConverterParaSByte(),
                nrInsc = evento.InscricaoLotacao,
                fpasLotacao = new TDadosLotacaoFpasLotacao()
                {
                    fpas = evento.CodigoFPAS,
                    codTercs = evento.CodigoTerceiros,
                    codTercsSusp = evento.CodigoTerceirosSusp
                },
                infoEmprParcial = string.IsNullOrEmpty(evento.TipoInscContratante) ? null : new TDadosLotacaoInfoEmprParcial()
                {
                    tpInscContrat = evento.TipoInscContratante.ConverterParaSByte(),
                    nrInscContrat = evento.InscricaoContratante,
                    tpInscProp = evento.TipoInscProprietario.ConverterParaSByte(),
                    nrInscProp = evento.InscricaoProprietario
                }
            };

            // ProcessosTerceiros must be non-null; an empty collection leaves infoProcJudTerceiros
            // null instead of an empty list.
            if (dadosLotacao.fpasLotacao != null && evento.ProcessosTerceiros.Count > 0)
            {
                dadosLotacao.fpasLotacao.infoProcJudTerceiros = new System.Collections.Generic.List<TDadosLotacaoFpasLotacaoProcJudTerceiro>();
                foreach (EventoDeLotacaoTributariaProcessosTerceiros processo in evento.ProcessosTerceiros)
                {
                    // Maps each process one to one, keeping the order of the domain collection.
                    dadosLotacao.fpasLotacao.infoProcJudTerceiros.Add(new TDadosLotacaoFpasLotacaoProcJudTerceiro()
                    {
                        codTerc = processo.CodigoTerceiros,
                        nrProcJud = processo.NrProcessoeSocial,
                        codSusp = processo.CodigoIndicSuspProc
                    });
                }
            }

            // The inclusion item takes the identification and data objects built above, with no
            // further changes.
            var eSocialEvtTabLotacaoInfoLotacaoInclusao = new eSocialEvtTabLotacaoInfoLotacaoInclusao()
            {
                ideLotacao = ideLotacao,
                dadosLotacao = dadosLotacao
            };

            return eSocialEvtTabLotacaoInfoLotacaoInclusao;
        }

        /// <summary>
        /// Same identification and data as the inclusion, plus novaValidade for a change of
        /// validity period.
        /// </summary>
        private eSocialEvtTabLotacaoInfoLotacaoAlteracao MapearEventoParaAlteracao(EventoDeLotacaoTributaria evento)
        {
            var ideLotacao = new TIdeLotacao()
            {
                codLotacao = evento.LotacaoeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            var dadosLotacao = new TDadosLotacao()
            {
                tpLotacao = evento.TipoLotacao,
                tpInscSpecified = (!string.IsNullOrEmpty(evento.TipoInscricaoLotacao)),
                tpInsc = evento.TipoInscricaoLotacao.ConverterParaSByte(),
                nrInsc = evento.InscricaoLotacao,
                fpasLotacao = new TDadosLotacaoFpasLotacao()
                {
                    fpas = evento.CodigoFPAS,
                    codTercs = evento.CodigoTerceiros,
                    codTercsSusp = evento.CodigoTerceirosSusp
                },
                infoEmprParcial = string.IsNullOrEmpty(evento.TipoInscContratante) ? null : new TDadosLotacaoInfoEmprParcial()
                {
                    tpInscContrat = evento.TipoInscContratante.ConverterParaSByte(),
                    nrInscContrat = evento.InscricaoContratante,
                    tpInscProp = evento.TipoInscProprietario.ConverterParaSByte(),
                    nrInscProp = evento.InscricaoProprietario
                }
            };

            // Assigns a new FPAS block built from the same three fields, so the process list below
            // is attached to this instance.
            dadosLotacao.fpasLotacao = new TDadosLotacaoFpasLotacao()
            {
                fpas = evento.CodigoFPAS,
                codTercs = evento.CodigoTerceiros,
                codTercsSusp = evento.CodigoTerceirosSusp
            };

            // As in the inclusion, the list exists only when at least one process is present.
            if (dadosLotacao.fpasLotacao != null && evento.ProcessosTerceiros.Count > 0)
            {
                dadosLotacao.fpasLotacao.infoProcJudTerceiros = new System.Collections.Generic.List<TDadosLotacaoFpasLotacaoProcJudTerceiro>();
                foreach (EventoDeLotacaoTributariaProcessosTerceiros processo in evento.ProcessosTerceiros)
                {
                    dadosLotacao.fpasLotacao.infoProcJudTerceiros.Add(new TDadosLotacaoFpasLotacaoProcJudTerceiro()
                    {
                        codTerc = processo.CodigoTerceiros,
                        nrProcJud = processo.NrProcessoeSocial,
                        codSusp = processo.CodigoIndicSuspProc
                    });
                }
            }

            // novaValidade exists only when NovaValidadeIni is set, and fimValid stays null when
            // NovaValidadeFim is null. For example, an Ini value with no Fim gives a period with
            // only iniValid filled.
            var eSocialEvtTabLotacaoInfoLotacaoAlteracao = new eSocialEvtTabLotacaoInfoLotacaoAlteracao()
            {
                ideLotacao = ideLotacao,
                dadosLotacao = dadosLotacao,
                novaValidade = evento.NovaValidadeIni == null ? null : new TPeriodoValidade()
                {
                    iniValid = evento.NovaValidadeIni.FormatoAnoMes(),
                    fimValid = evento.NovaValidadeFim == null ? null : evento.NovaValidadeFim.FormatoAnoMes()
                }
            };

            return eSocialEvtTabLotacaoInfoLotacaoAlteracao;
        }

        /// <summary>
        /// An exclusion sends only the identification: the lotação code and its validity window.
        /// </summary>
        private eSocialEvtTabLotacaoInfoLotacaoExclusao MapearEventoParaExclusao(EventoDeLotacaoTributaria evento)
        {
            var eSocialEvtTabLotacaoInfoLotacaoExclusao = new eSocialEvtTabLotacaoInfoLotacaoExclusao()
            {
                ideLotacao = new TIdeLotacao()
                {
                    codLotacao = evento.LotacaoeSocial,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes()
                }
            };

            return eSocialEvtTabLotacaoInfoLotacaoExclusao;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Relies on base.ObterPorId for the common event data, then adds S-1020 fields from two
        /// queries that share the same EventoeSocial filter.
        /// </summary>
        public override EventoDeLotacaoTributaria ObterPorId(string EventoeSocial)
        {
            var evento = base.ObterPorId(EventoeSocial);

            // Binds :EventoeSocial for the main-table query below.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Takes only Rows[0]; an EventoeSocial with no row in RheSocialEventos1020 throws
            // IndexOutOfRangeException here.
            DataRow drTabelaPrincipal = ServicoDeDados.ExecutarConsulta
                (
                @"
            Select
                LotacaoeSocial,
                InicioValidade,
                TerminoValidade,
                TipoLotacao,
                TipoInscricaoLotacao,
                InscricaoLotacao,
                CodigoFPAS,
                CodigoTerceiros,
                CodigoTerceirosSusp,
                TipoInscContratante,
                InscricaoContratante,
                TipoInscProprietario,
                InscricaoProprietario,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1020
            Where
                EventoeSocial = :EventoeSocial
        "
        ).Rows[0];

            // InicioValidade is the only date read as non-nullable; TerminoValidade and the
            // new-validity dates may be null.
            evento.LotacaoeSocial = drTabelaPrincipal.Campo<string>("LotacaoeSocial");
            evento.InicioValidade = drTabelaPrincipal.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = drTabelaPrincipal.Campo<DateTime?>("TerminoValidade");
            evento.TipoLotacao = drTabelaPrincipal.Campo<string>("TipoLotacao");
            evento.TipoInscricaoLotacao = drTabelaPrincipal.Campo<string>("TipoInscricaoLotacao");
            evento.InscricaoLotacao = drTabelaPrincipal.Campo<string>("InscricaoLotacao");
            evento.CodigoFPAS = drTabelaPrincipal.Campo<string>("CodigoFPAS");
            evento.CodigoTerceiros = drTabelaPrincipal.Campo<string>("CodigoTerceiros");
            evento.CodigoTerceirosSusp = drTabelaPrincipal.Campo<string>("CodigoTerceirosSusp");
            evento.TipoInscContratante = drTabelaPrincipal.Campo<string>("TipoInscContratante");
            evento.InscricaoContratante = drTabelaPrincipal.Campo<string>("InscricaoContratante");
            evento.TipoInscProprietario = drTabelaPrincipal.Campo<string>("TipoInscProprietario");
            evento.InscricaoProprietario = drTabelaPrincipal.Campo<string>("InscricaoProprietario");
            evento.NovaValidadeIni = drTabelaPrincipal.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = drTabelaPrincipal.Campo<DateTime?>("NovaValidadeFim");

            // Binds the parameter again so the process query also receives :EventoeSocial.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            DataRowCollection drsProcessosTerceiros = ServicoDeDados.ExecutarConsulta
                (
                @"
            Select
                CodigoTerceiros,
                NrProcessoeSocial,
                CodigoIndicSuspProc
            From
                RheSocialEventos1020ProcTerc
            Where
                EventoeSocial = :EventoeSocial
        "
        ).Rows;

            // Adds to the ProcessosTerceiros already present on the entity, one item per returned
            // row; zero rows leave it unchanged.
            if (drsProcessosTerceiros != null && drsProcessosTerceiros.Count > 0)
            {
                foreach (DataRow drProcessoTerceiro in drsProcessosTerceiros)
                {
                    evento.ProcessosTerceiros.Add(new EventoDeLotacaoTributariaProcessosTerceiros()
                    {
                        CodigoTerceiros = drProcessoTerceiro.Campo<string>("CodigoTerceiros"),
                        NrProcessoeSocial = drProcessoTerceiro.Campo<string>("NrProcessoeSocial"),
                        CodigoIndicSuspProc = drProcessoTerceiro.Campo<string>("CodigoIndicSuspProc")
                    });
                }
            }

            return evento;
        }

        /// <summary>
        /// The shared edit runs first, then EditarCamposBase updates the base fields in the S-1020
        /// table named RHeSocialEventos1020.
        /// </summary>
        public override void Editar(EventoDeLotacaoTributaria Evento)
        {
            base.Editar(Evento);

            EditarCamposBase(Evento, "RHeSocialEventos1020");
        }

        #endregion

        #region Métodos Sobrescritos

        /// <summary>
        /// Assembles the full S-1020 envelope: Id from EventoeSocial, environment and emission
        /// process from settings, and the emitting application and employer inscription from the
        /// common-information service.
        /// </summary>
        public override EventoDoeSocialDeLotacaoTributaria MapearEventoParaEventoDoeSocial(EventoDeLotacaoTributaria Evento)
        {
            var eventoDoeSocial = new EventoDoeSocialDeLotacaoTributaria()
            {
                evtTabLotacao =
                    new eSocialEvtTabLotacao()
                    {
                        Id = Evento.EventoeSocial,
                        ideEvento =
                            new TIdeCadastro()
                            {
                                tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                                procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                                verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor()
                            },
                        ideEmpregador =
                            new TEmpregador()
                            {
                                tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                                nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(
                                    Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador),
                            },
                        infoLotacao =
                            new eSocialEvtTabLotacaoInfoLotacao()
                    }
            };

            // Only the operation dispatch is guarded, so errors while building the header above
            // are not wrapped.
            try
            {
                // Values other than the three handled operation types leave Item null in the
                // returned event.
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    eventoDoeSocial.evtTabLotacao.infoLotacao.Item = MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    eventoDoeSocial.evtTabLotacao.infoLotacao.Item = MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    eventoDoeSocial.evtTabLotacao.infoLotacao.Item = MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception Ex)
            {
                // Rethrows with the operation description and event id in the message, keeping the
                // original as the inner exception.
                throw new Exception(
                    string.Format("Erro ao mapear {0} do evento S-1020 - Tabela de Lotações Tributárias. EventoeSocial: {1}.",
                        Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), Ex);
            }

            return eventoDoeSocial;
        }

        #endregion
    }
}
