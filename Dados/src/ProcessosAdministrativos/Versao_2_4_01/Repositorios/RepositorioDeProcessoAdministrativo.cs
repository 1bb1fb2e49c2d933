/*
 * Converts S-1070 process-table events between their stored form and the eSocial objects for this
 * layout version. ObterPorId extends the base lookup with one required row from
 * RheSocialEventos1070 and zero or more suspension rows. MapearEventoParaEventoDoeSocial fills the
 * header from configuration and common services, then chooses the inclusion, alteration or
 * exclusion mapper by TipoOperacaoeSocial. Editar delegates to the base and then updates the 1070
 * table through EditarCamposBase.
 */
using Dados.Base.Extensoes;
using Dominio.Base.Extensoes;
using Dominio.ProcessosAdministrativos.Versao_2_4_01.Entidades;
using Dominio.ProcessosAdministrativos.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.ProcessosAdministrativos.Versao_2_4_01.Repositorios;
using System;
using System.Collections.Generic;

namespace Dados.ProcessosAdministrativos.Versao_2_4_01.Repositorios
{
    /// <summary>
    /// Process-table repository built on the generic event repository. It adds only the
    /// 1070-specific reading, editing and mapping.
    /// </summary>
    public class RepositorioDeProcessoAdministrativo : Dados.Repositorios.Eventos.RepositorioDeEvento<EventoDeProcessoAdministrativo, EventoDoeSocialDeProcessoAdministrativo>, IRepositorioDeProcessoAdministrativo
    {
        private eSocialEvtTabProcessoInfoProcessoInclusao MapearEventoParaInclusao(EventoDeProcessoAdministrativo evento)
        {
            // The identification and process data are built in one initializer.
            // indAutoriaSpecified is true only for a non-null IndicativoAutoria, which under the
            // XmlSerializer Specified pattern controls whether indAutoria is written.
            var inclusao = new eSocialEvtTabProcessoInfoProcessoInclusao
            {
                ideProcesso = new TIdeProcesso
                {
                    tpProc = evento.TipoProcessoeSocial.ConverterParaSByte(),
                    nrProc = evento.NrProcessoeSocial,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes(),
                },
                dadosProc = new TDadosProc
                {
                    indAutoriaSpecified = evento.IndicativoAutoria != null,
                    indAutoria = evento.IndicativoAutoria.ConverterParaSByte(),
                    indMatProc = evento.IndicMateriaProcesso.ConverterParaSByte(),
                }
            };

            // The judicial block exists only when UFVara has text. Municipality and court
            // identification are sent only alongside it.
            inclusao.dadosProc.dadosProcJud = String.IsNullOrEmpty(evento.UFVara) ? null : new TDadosProcDadosProcJud
            {
                ufVara = evento.UFVara.ConverterParaEnumerador<TDadosProcDadosProcJudUfVara>(),
                codMunic = evento.CodigoMunicipioIBGE,
                idVara = evento.IdentificacaoVara
            };

            // With no suspensions, infoSusp stays unassigned. With three, three entries are added
            // in collection order.
            if (evento.InformacoesDeSuspensao.Count > 0)
            {
                inclusao.dadosProc.infoSusp = new List<TDadosProcInfoSusp>();

                foreach (var item in evento.InformacoesDeSuspensao)
                    inclusao.dadosProc.infoSusp.Add(new TDadosProcInfoSusp
                    {
                        codSusp = item.CodigoIndicSuspProc,
                        indSusp = item.IndicativoDecisao,
                        dtDecisao = item.DataDecisao,
                        indDeposito = item.IndicativoDeposito,
                    });
            }

            // Returned to MapearEventoParaEventoDoeSocial, which stores it as infoProcesso.Item.
            return inclusao;
        }


        private eSocialEvtTabProcessoInfoProcessoAlteracao MapearEventoParaAlteracao(EventoDeProcessoAdministrativo evento)
        {
            var alteracao = new eSocialEvtTabProcessoInfoProcessoAlteracao
            {
                ideProcesso = new TIdeProcesso
                {
                    tpProc = evento.TipoProcessoeSocial.ConverterParaSByte(),
                    nrProc = evento.NrProcessoeSocial,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes(),
                },
                dadosProc = new TDadosProc
                {
                    indAutoriaSpecified = evento.IndicativoAutoria != null,
                    indAutoria = evento.IndicativoAutoria.ConverterParaSByte(),
                    indMatProc = evento.IndicMateriaProcesso.ConverterParaSByte(),
                }
            };

            alteracao.dadosProc.dadosProcJud = String.IsNullOrEmpty(evento.UFVara) ? null : new TDadosProcDadosProcJud
            {
                ufVara = evento.UFVara.ConverterParaEnumerador<TDadosProcDadosProcJudUfVara>(),
                codMunic = evento.CodigoMunicipioIBGE,
                idVara = evento.IdentificacaoVara
            };

            if (evento.InformacoesDeSuspensao.Count > 0)
            {
                alteracao.dadosProc.infoSusp = new List<TDadosProcInfoSusp>();

                foreach (var item in evento.InformacoesDeSuspensao)
                    alteracao.dadosProc.infoSusp.Add(new TDadosProcInfoSusp
                    {
                        codSusp = item.CodigoIndicSuspProc,
                        indSusp = item.IndicativoDecisao,
                        dtDecisao = item.DataDecisao,
                        indDeposito = item.IndicativoDeposito,
                    });
            }

            // novaValidade is built only when NovaValidadeIni has a value. Inside it, fimValid is
            // null when NovaValidadeFim has none, so an open-ended new period is sent without an
            // end.
            alteracao.novaValidade = !evento.NovaValidadeIni.HasValue ? null : new TPeriodoValidade
            {
                iniValid = evento.NovaValidadeIni.FormatoAnoMes(),
                fimValid = !evento.NovaValidadeFim.HasValue ? null : evento.NovaValidadeFim.FormatoAnoMes(),
            };

            return alteracao;
        }

        private eSocialEvtTabProcessoInfoProcessoExclusao MapearEventoParaExclusao(EventoDeProcessoAdministrativo evento)
        {
            // Exclusion sends only the four identification fields of the process.
            return new eSocialEvtTabProcessoInfoProcessoExclusao
            {
                ideProcesso = new TIdeProcesso
                {
                    tpProc = evento.TipoProcessoeSocial.ConverterParaSByte(),
                    nrProc = evento.NrProcessoeSocial,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes(),
                }
            };
        }

        /// <summary>
        /// Fills the object from base.ObterPorId with the 1070 process fields and then its
        /// suspension rows.
        /// </summary>
        public override EventoDeProcessoAdministrativo ObterPorId(string EventoeSocial)
        {
            var evento = base.ObterPorId(EventoeSocial);

            #region Evento
            // The parameter is added right before each query; the suspension query below repeats
            // the call.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Indexing Rows[0] means a missing 1070 row throws here, and the partially loaded
            // event is not returned.
            var result = ServicoDeDados.ExecutarConsulta(@"
            Select
                TipoProcessoeSocial,
                NrProcessoeSocial,
                InicioValidade,
                TerminoValidade,
                IndicativoAutoria,
                IndicMateriaProcesso,
                UFVara,
                CodigoMunicipioIBGE,
                IdentificacaoVara,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1070
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];
            #endregion

            #region Processo
            evento.TipoProcessoeSocial = result.Campo<string>("TipoProcessoeSocial");
            evento.NrProcessoeSocial = result.Campo<string>("NrProcessoeSocial");
            evento.InicioValidade = result.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = result.Campo<DateTime?>("TerminoValidade");
            evento.IndicativoAutoria = result.Campo<string>("IndicativoAutoria");
            evento.IndicMateriaProcesso = result.Campo<string>("IndicMateriaProcesso");
            evento.UFVara = result.Campo<string>("UFVara");
            evento.CodigoMunicipioIBGE = result.Campo<string>("CodigoMunicipioIBGE");
            evento.IdentificacaoVara = result.Campo<string>("IdentificacaoVara");
            evento.NovaValidadeIni = result.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = result.Campo<DateTime?>("NovaValidadeFim");
            #endregion

            #region InformacoesDeSuspensao
            // Suspension rows are read with the same key; no ORDER BY is given, so their order is
            // not fixed.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var resultInformacoesDeSuspensao = ServicoDeDados.ExecutarConsulta(@"
            Select
                CodigoIndicSuspProc,
                IndicativoDecisao,
                DataDecisao,
                IndicativoDeposito
            From
                RheSocialEventos1070InfoSusp
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // Each returned row is appended to InformacoesDeSuspensao. An empty or null row set
            // leaves the collection as the base lookup produced it.
            if (resultInformacoesDeSuspensao != null && resultInformacoesDeSuspensao.Count > 0)
                foreach (System.Data.DataRow dr in resultInformacoesDeSuspensao)
                    evento.InformacoesDeSuspensao.Add(new EventoDeProcessoAdministrativoInformacoesDeSuspensao
                    {
                        CodigoIndicSuspProc = dr.Campo<string>("CodigoIndicSuspProc"),
                        IndicativoDecisao = dr.Campo<string>("IndicativoDecisao"),
                        DataDecisao = dr.Campo<DateTime>("DataDecisao"),
                        IndicativoDeposito = dr.Campo<string>("IndicativoDeposito"),
                    });
            #endregion

            return evento;
        }

        public override void Editar(EventoDeProcessoAdministrativo Evento)
        {
            // The base edit runs before EditarCamposBase updates the 1070 table for this event.
            base.Editar(Evento);

            EditarCamposBase(Evento, "RHeSocialEventos1070");
        }

        public override EventoDoeSocialDeProcessoAdministrativo MapearEventoParaEventoDoeSocial(EventoDeProcessoAdministrativo Evento)
        {
            // Environment and emission process come from configuration. The emitter and employer
            // inscription come from _servicoDeInformacoesComuns. Errors raised here are not
            // wrapped by the catch below.
            var Retorno = new EventoDoeSocialDeProcessoAdministrativo
            {
                evtTabProcesso = new eSocialEvtTabProcesso
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor(),
                    },
                    ideEmpregador = new TEmpregador
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador),
                    },
                    infoProcesso = new eSocialEvtTabProcessoInfoProcesso { }
                }
            };

            // Only the three known operations fill infoProcesso.Item; any other value returns the
            // event without it.
            try
            {
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                    Retorno.evtTabProcesso.infoProcesso.Item = MapearEventoParaInclusao(Evento);
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                    Retorno.evtTabProcesso.infoProcesso.Item = MapearEventoParaAlteracao(Evento);
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                    Retorno.evtTabProcesso.infoProcesso.Item = MapearEventoParaExclusao(Evento);
            }
            catch (Exception ex)
            {
                // Wraps any mapper failure with the operation description and EventoeSocial,
                // keeping the cause as the inner exception.
                throw new Exception(string.Format(
                        "Erro ao mapear {0} do evento S-1070 - Tabela de Processos Administrativos/Judiciais. EventoeSocial: {1}.",
                        Evento.TipoOperacaoeSocial.ObterDescricao(),
                        Evento.EventoeSocial),
                        ex);
            }

            return Retorno;
        }
    }
}
