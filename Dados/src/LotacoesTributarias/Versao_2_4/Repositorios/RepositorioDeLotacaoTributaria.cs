/*
 * Converts S-1020 tax-allocation (lotação tributária) events between the database, the domain
 * entity and the eSocial payload. ObterPorId first lets the base repository load the shared event
 * data. It then fills the S-1020 fields from RheSocialEventos1020 and appends each third-party
 * process row from RheSocialEventos1020ProcTerc. MapearEventoParaEventoDoeSocial builds the common
 * header and picks one of three private mappers from TipoOperacaoeSocial to fill infoLotacao.Item.
 * Any failure inside a mapper is rethrown with the operation and the event id.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.LotacoesTributarias.Versao_2_4.Entidades;
using Dominio.LotacoesTributarias.Versao_2_4.EntidadesDoeSocial;
using System;
using System.Data;
using Dominio.LotacoesTributarias.Versao_2_4.Repositorios;
using Dados.Repositorios.Eventos;
using Dados.Base.Extensoes;
using Dominio.Base.TiposComplexos;
using Dominio.Base.Extensoes;
using System.Collections.Generic;
using TIdeCadastro = Dominio.LotacoesTributarias.Versao_2_4.EntidadesDoeSocial.TIdeCadastro;
using TEmpregador = Dominio.LotacoesTributarias.Versao_2_4.EntidadesDoeSocial.TEmpregador;

namespace Dados.LotacoesTributarias.Versao_2_4.Repositorios
{
    /// <summary>
    /// Extends the generic event repository with S-1020 columns and payload mapping; loading,
    /// editing and mapping all rely on the members inherited from RepositorioDeEvento.
    /// </summary>
    public class RepositorioDeLotacaoTributaria : RepositorioDeEvento<EventoDeLotacaoTributaria, EventoDoeSocialDeLotacaoTributaria>, IRepositorioDeLotacaoTributaria
    {
        #region Métodos Auxiliares

        /// <summary>
        /// Builds the inclusion payload in four steps: identification, lotação data, FPAS block,
        /// then the optional process list and partial-employer block.
        /// </summary>
        private eSocialEvtTabLotacaoInfoLotacaoInclusao MapearEventoParaInclusao(EventoDeLotacaoTributaria evento)
        {
            var eventoInclusao = new eSocialEvtTabLotacaoInfoLotacaoInclusao();

            // The identification pairs the lotação code with its validity window; TerminoValidade
            // is nullable and is passed to FormatoAnoMes as it is.
            eventoInclusao.ideLotacao = new TIdeLotacao()
            {
                codLotacao = evento.LotacaoeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            // tpInscSpecified is true only for a non-empty TipoInscricaoLotacao, but
            // ConverterParaSByte still runs on every value, so the flag, not tpInsc, marks whether
            // the value is present.
            eventoInclusao.dadosLotacao = new TDadosLotacao()
            {
                tpLotacao = evento.TipoLotacao,
                tpInscSpecified = !string.IsNullOrEmpty(evento.TipoInscricaoLotacao),
                tpInsc = evento.TipoInscricaoLotacao.ConverterParaSByte(),
                nrInsc = evento.InscricaoLotacao
            };

            eventoInclusao.dadosLotacao.fpasLotacao = new TDadosLotacaoFpasLotacao()
            {
                fpas = evento.CodigoFPAS,
                codTercs = evento.CodigoTerceiros,
                codTercsSusp = evento.CodigoTerceirosSusp,
            };

            // ProcessosTerceiros must not be null; when it is empty, infoProcJudTerceiros stays
            // null instead of becoming an empty list.
            if (evento.ProcessosTerceiros.Count > 0)
            {
                eventoInclusao.dadosLotacao.fpasLotacao.infoProcJudTerceiros = new List<TDadosLotacaoFpasLotacaoProcJudTerceiro>();
                foreach (var procesoTerceiro in evento.ProcessosTerceiros)
                {
                    // Each domain process becomes one payload entry, in collection order: two
                    // processes give a two-item list.
                    eventoInclusao.dadosLotacao.fpasLotacao.infoProcJudTerceiros.Add(new TDadosLotacaoFpasLotacaoProcJudTerceiro()
                    {
                        codTerc = procesoTerceiro.CodigoTerceiros,
                        nrProcJud = procesoTerceiro.NrProcessoeSocial,
                        codSusp = procesoTerceiro.CodigoIndicSuspProc
                    });
                }
            }

            // The whole partial-employer block depends only on TipoInscContratante; once that is
            // set, the owner fields are converted as well, even when they are empty.
            eventoInclusao.dadosLotacao.infoEmprParcial = string.IsNullOrEmpty(evento.TipoInscContratante) ? null : new TDadosLotacaoInfoEmprParcial()
            {
                tpInscContrat = evento.TipoInscContratante.ConverterParaSByte(),
                nrInscContrat = evento.InscricaoContratante,
                tpInscProp = evento.TipoInscProprietario.ConverterParaSByte(),
                nrInscProp = evento.InscricaoProprietario
            };

            return eventoInclusao;
        }

        /// <summary>
        /// Builds the same identification and lotação data as the inclusion mapper, then adds the
        /// optional new validity period.
        /// </summary>
        private eSocialEvtTabLotacaoInfoLotacaoAlteracao MapearEventoParaAlteracao(EventoDeLotacaoTributaria evento)
        {
            var eventoAlteracao = new eSocialEvtTabLotacaoInfoLotacaoAlteracao();

            eventoAlteracao.ideLotacao = new TIdeLotacao()
            {
                codLotacao = evento.LotacaoeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            eventoAlteracao.dadosLotacao = new TDadosLotacao()
            {
                tpLotacao = evento.TipoLotacao,
                tpInscSpecified = !string.IsNullOrEmpty(evento.TipoInscricaoLotacao),
                tpInsc = evento.TipoInscricaoLotacao.ConverterParaSByte(),
                nrInsc = evento.InscricaoLotacao
            };

            eventoAlteracao.dadosLotacao.fpasLotacao = new TDadosLotacaoFpasLotacao()
            {
                fpas = evento.CodigoFPAS,
                codTercs = evento.CodigoTerceiros,
                codTercsSusp = evento.CodigoTerceirosSusp,
            };

            if (evento.ProcessosTerceiros.Count > 0)
            {
                eventoAlteracao.dadosLotacao.fpasLotacao.infoProcJudTerceiros = new List<TDadosLotacaoFpasLotacaoProcJudTerceiro>();
                foreach (var procesoTerceiro in evento.ProcessosTerceiros)
                {
                    eventoAlteracao.dadosLotacao.fpasLotacao.infoProcJudTerceiros.Add(new TDadosLotacaoFpasLotacaoProcJudTerceiro()
                    {
                        codTerc = procesoTerceiro.CodigoTerceiros,
                        nrProcJud = procesoTerceiro.NrProcessoeSocial,
                        codSusp = procesoTerceiro.CodigoIndicSuspProc
                    });
                }
            }

            eventoAlteracao.dadosLotacao.infoEmprParcial = string.IsNullOrEmpty(evento.TipoInscContratante) ? null : new TDadosLotacaoInfoEmprParcial()
            {
                tpInscContrat = evento.TipoInscContratante.ConverterParaSByte(),
                nrInscContrat = evento.InscricaoContratante,
                tpInscProp = evento.TipoInscProprietario.ConverterParaSByte(),
                nrInscProp = evento.InscricaoProprietario
            };

            // novaValidade is created only when NovaValidadeIni has a value, and NovaValidadeFim
            // goes to FormatoAnoMes even when it is null. For example, an alteration with no
            // NovaValidadeIni sends only ideLotacao and dadosLotacao.
            eventoAlteracao.novaValidade = evento.NovaValidadeIni == null ? null : new TPeriodoValidade()
            {
                iniValid = evento.NovaValidadeIni.FormatoAnoMes(),
                fimValid = evento.NovaValidadeFim.FormatoAnoMes()
            };

            return eventoAlteracao;
        }

        /// <summary>
        /// An exclusion carries only the identification (code and validity window) of the lotação
        /// being removed.
        /// </summary>
        private eSocialEvtTabLotacaoInfoLotacaoExclusao MapearEventoParaExclusao(EventoDeLotacaoTributaria evento)
        {
            var eventoExclusao = new eSocialEvtTabLotacaoInfoLotacaoExclusao();

            eventoExclusao.ideLotacao = new TIdeLotacao()
            {
                codLotacao = evento.LotacaoeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            return eventoExclusao;
        }
        #endregion
        /// <summary>
        /// Starts from the event the base repository loads and overwrites its S-1020 fields with
        /// values read from the two tables.
        /// </summary>
        public override EventoDeLotacaoTributaria ObterPorId(string EventoeSocial)
        {
            var evento = base.ObterPorId(EventoeSocial);

            #region Busca os dados gerais do evento
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Reads only the first row; an EventoeSocial that has no row in RheSocialEventos1020
            // makes Rows[0] throw IndexOutOfRangeException.
            var eventoDataRow = ServicoDeDados.ExecutarConsulta(@"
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
        ").Rows[0];

            evento.LotacaoeSocial = eventoDataRow.Campo<string>("LotacaoeSocial");
            // Only InicioValidade is read as a non-nullable DateTime; the other dates and all
            // strings may come back empty.
            evento.InicioValidade = eventoDataRow.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = eventoDataRow.Campo<DateTime?>("TerminoValidade");
            evento.TipoLotacao = eventoDataRow.Campo<string>("TipoLotacao");
            evento.TipoInscricaoLotacao = eventoDataRow.Campo<string>("TipoInscricaoLotacao");
            evento.InscricaoLotacao = eventoDataRow.Campo<string>("InscricaoLotacao");
            evento.CodigoFPAS = eventoDataRow.Campo<string>("CodigoFPAS");
            evento.CodigoTerceiros = eventoDataRow.Campo<string>("CodigoTerceiros");
            evento.CodigoTerceirosSusp = eventoDataRow.Campo<string>("CodigoTerceirosSusp");
            evento.TipoInscContratante = eventoDataRow.Campo<string>("TipoInscContratante");
            evento.InscricaoContratante = eventoDataRow.Campo<string>("InscricaoContratante");
            evento.TipoInscProprietario = eventoDataRow.Campo<string>("TipoInscProprietario");
            evento.InscricaoProprietario = eventoDataRow.Campo<string>("InscricaoProprietario");
            evento.NovaValidadeIni = eventoDataRow.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = eventoDataRow.Campo<DateTime?>("NovaValidadeFim");
            #endregion
            #region Busca os Processos dos Terceiros
            // The parameter is added again so the second query also binds :EventoeSocial.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var dtProcessosTerceiros = ServicoDeDados.ExecutarConsulta(@"
            Select
                CodigoTerceiros,
                NrProcessoeSocial,
                CodigoIndicSuspProc
            From
                RheSocialEventos1020ProcTerc
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // Rows are appended to the list already on the entity, in the order the query returns
            // them; three rows give three ProcessosTerceiros entries.
            if (dtProcessosTerceiros != null && dtProcessosTerceiros.Count > 0)
            {
                foreach (DataRow processoTerceiro in dtProcessosTerceiros)
                {
                    evento.ProcessosTerceiros.Add(new EventoDeLotacaoTributariaProcessosTerceiros()
                    {
                        CodigoTerceiros = processoTerceiro.Campo<string>("CodigoTerceiros"),
                        NrProcessoeSocial = processoTerceiro.Campo<string>("NrProcessoeSocial"),
                        CodigoIndicSuspProc = processoTerceiro.Campo<string>("CodigoIndicSuspProc")
                    });
                }
            }
            #endregion

            return evento;
        }

        /// <summary>
        /// Runs the shared edit first and then updates the base fields in the S-1020 table, named
        /// here as RHeSocialEventos1020.
        /// </summary>
        public override void Editar(EventoDeLotacaoTributaria Evento)
        {
            base.Editar(Evento);
            EditarCamposBase(Evento, "RHeSocialEventos1020");
        }

        /// <summary>
        /// Fills the header from application settings and the common-information service, and
        /// creates an empty infoLotacao that the operation-specific mapper then fills.
        /// </summary>
        public override EventoDoeSocialDeLotacaoTributaria MapearEventoParaEventoDoeSocial(EventoDeLotacaoTributaria Evento)
        {
            var eventoDoeSocial = new EventoDoeSocialDeLotacaoTributaria()
            {
                evtTabLotacao = new eSocialEvtTabLotacao()
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro()
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor(),
                    },
                    ideEmpregador = new TEmpregador()
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    infoLotacao = new eSocialEvtTabLotacaoInfoLotacao()
                },
            };

            // Only the mapper calls sit inside the try; a failure in ObterAplicativoEmissor or
            // ObterInscricaoEmpregador above propagates without the wrapping.
            try
            {
                // An operation type that is none of Inclusao, Alteracao or Exclusao leaves
                // infoLotacao.Item null, and the event is still returned.
                if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    eventoDoeSocial.evtTabLotacao.infoLotacao.Item = MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    eventoDoeSocial.evtTabLotacao.infoLotacao.Item = MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    eventoDoeSocial.evtTabLotacao.infoLotacao.Item = MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception err)
            {
                // Wraps the original exception as InnerException and adds the operation
                // description and the event id, so a failure can be traced to one record.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-1020 - Tabela de Lotações Tributárias. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), err);
            }

            return eventoDoeSocial;
        }
    }
}
