/*
 * Converts stored S-1070 process-table events between the database and the objects sent to
 * eSocial. ObterPorId rebuilds an event from the base record, one row of RheSocialEventos1070 and
 * any rows of RheSocialEventos1070InfoSusp. MapearEventoParaEventoDoeSocial builds the shared
 * header, then fills infoProcesso.Item with whichever of the three private mappers matches
 * TipoOperacaoeSocial. The three mappers fill the same process identification block. Inclusion and
 * alteration also add process data, and alteration adds an optional new validity period. Editar
 * runs the base update and then EditarCamposBase against the 1070 table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.Eventos.Entidades;
using Dominio.Base.Extensoes;
using Dominio.Base.TiposComplexos;
using Dominio.ProcessosAdministrativos.Versao_2_4.Entidades;
using Dominio.ProcessosAdministrativos.Versao_2_4.EntidadesDoeSocial;
using Dominio.ProcessosAdministrativos.Versao_2_4.Repositorios;

namespace Dados.ProcessosAdministrativos.Versao_2_4.Repositorios
{
    /// <summary>
    /// Repository for the process-table event. It inherits loading, editing and the configuration
    /// and common-information services from RepositorioDeEvento. It overrides only the parts that
    /// touch the 1070 tables and the eSocial layout.
    /// </summary>
    public class RepositorioDeProcessoAdministrativo : RepositorioDeEvento<EventoDeProcessoAdministrativo, EventoDoeSocialDeProcessoAdministrativo>, IRepositorioDeProcessoAdministrativo
    {
        #region Mapeamento de Evento para ESocial
        /// <summary>
        ///  Método para realizar o mapeamento do evento para Inclusão
        /// </summary>
        /// <param name="evento">Evento</param>
        private eSocialEvtTabProcessoInfoProcessoInclusao MapearEventoParaInclusao(EventoDeProcessoAdministrativo evento)
        {
            var eSocialEvtTabProcessoInfoProcessoInclusao = new eSocialEvtTabProcessoInfoProcessoInclusao();
            // The process is identified by type, number and validity window. All three mappers
            // fill these four fields the same way, so a change to one should be made in all of
            // them.
            eSocialEvtTabProcessoInfoProcessoInclusao.ideProcesso = new TIdeProcesso
            {
                tpProc = evento.TipoProcessoeSocial.ConverterParaSByte(),
                nrProc = evento.NrProcessoeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            // indAutoriaSpecified is true only when IndicativoAutoria is not null. Under the
            // XmlSerializer Specified pattern, this flag decides whether indAutoria is written at
            // all. A null authorship indicator therefore drops the element, even though indAutoria
            // is still assigned here.
            eSocialEvtTabProcessoInfoProcessoInclusao.dadosProc = new TDadosProc()
            {
                indAutoriaSpecified = (evento.IndicativoAutoria != null),
                indAutoria = evento.IndicativoAutoria.ConverterParaSByte(),
                indMatProc = evento.IndicMateriaProcesso.ConverterParaSByte()
            };
            // The judicial block depends on UFVara alone. If UFVara is null or empty,
            // CodigoMunicipioIBGE and IdentificacaoVara are dropped even when they hold values.
            eSocialEvtTabProcessoInfoProcessoInclusao.dadosProc.dadosProcJud = string.IsNullOrEmpty(evento.UFVara) ? null : new TDadosProcDadosProcJud
            {
                ufVara = evento.UFVara.ConverterParaEnumerador<TDadosProcDadosProcJudUfVara>(),
                codMunic = evento.CodigoMunicipioIBGE,
                idVara = evento.IdentificacaoVara
            };
            // infoSusp is created only when at least one suspension exists, so an event with none
            // leaves it unassigned instead of sending an empty list. For example, two suspensions
            // give two TDadosProcInfoSusp entries in the collection's order.
            if (evento.InformacoesDeSuspensao.Count > 0)
            {
                eSocialEvtTabProcessoInfoProcessoInclusao.dadosProc.infoSusp = new List<TDadosProcInfoSusp>();
                foreach (var informacoesDeSuspensao in evento.InformacoesDeSuspensao)
                {
                    eSocialEvtTabProcessoInfoProcessoInclusao.dadosProc.infoSusp.Add(new TDadosProcInfoSusp
                    {
                        codSusp = informacoesDeSuspensao.CodigoIndicSuspProc,
                        indSusp = informacoesDeSuspensao.IndicativoDecisao,
                        dtDecisao = informacoesDeSuspensao.DataDecisao,
                        indDeposito = informacoesDeSuspensao.IndicativoDeposito,
                    });
                }
            }

            // The returned object is placed into infoProcesso.Item by
            // MapearEventoParaEventoDoeSocial.
            return eSocialEvtTabProcessoInfoProcessoInclusao;
        }

        /// <summary>
        ///  Método para realizar o mapeamento do evento para Alteração
        /// </summary>
        /// <param name="evento">Evento</param>
        private eSocialEvtTabProcessoInfoProcessoAlteracao MapearEventoParaAlteracao(EventoDeProcessoAdministrativo evento)
        {
            var eSocialEvtTabProcessoInfoProcessoAlteracao = new eSocialEvtTabProcessoInfoProcessoAlteracao();
            eSocialEvtTabProcessoInfoProcessoAlteracao.ideProcesso = new TIdeProcesso
            {
                tpProc = evento.TipoProcessoeSocial.ConverterParaSByte(),
                nrProc = evento.NrProcessoeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            eSocialEvtTabProcessoInfoProcessoAlteracao.dadosProc = new TDadosProc()
            {
                indAutoriaSpecified = (evento.IndicativoAutoria != null),
                indAutoria = evento.IndicativoAutoria.ConverterParaSByte(),
                indMatProc = evento.IndicMateriaProcesso.ConverterParaSByte()
            };
            eSocialEvtTabProcessoInfoProcessoAlteracao.dadosProc.dadosProcJud = string.IsNullOrEmpty(evento.UFVara) ? null : new TDadosProcDadosProcJud
            {
                ufVara = evento.UFVara.ConverterParaEnumerador<TDadosProcDadosProcJudUfVara>(),
                codMunic = evento.CodigoMunicipioIBGE,
                idVara = evento.IdentificacaoVara
            };
            // Same suspension rule as the inclusion: the list is built only for a non-empty
            // collection.
            if (evento.InformacoesDeSuspensao.Count > 0)
            {
                eSocialEvtTabProcessoInfoProcessoAlteracao.dadosProc.infoSusp = new List<TDadosProcInfoSusp>();
                foreach (var informacoesDeSuspensao in evento.InformacoesDeSuspensao)
                {
                    eSocialEvtTabProcessoInfoProcessoAlteracao.dadosProc.infoSusp.Add(new TDadosProcInfoSusp
                    {
                        codSusp = informacoesDeSuspensao.CodigoIndicSuspProc,
                        indSusp = informacoesDeSuspensao.IndicativoDecisao,
                        dtDecisao = informacoesDeSuspensao.DataDecisao,
                        indDeposito = informacoesDeSuspensao.IndicativoDeposito,
                    });
                }
            }
            // A new validity period is sent only when NovaValidadeIni is set. Its end comes from
            // NovaValidadeFim, which may itself be null.
            eSocialEvtTabProcessoInfoProcessoAlteracao.novaValidade = evento.NovaValidadeIni == null ? null : new TPeriodoValidade
            {
                iniValid = evento.NovaValidadeIni.FormatoAnoMes(),
                fimValid = evento.NovaValidadeFim.FormatoAnoMes()
            };
            return eSocialEvtTabProcessoInfoProcessoAlteracao;
        }

        /// <summary>
        ///  Método para realizar o mapeamento do evento para Exclusão
        /// </summary>
        /// <param name="evento">Evento</param>
        private eSocialEvtTabProcessoInfoProcessoExclusao MapearEventoParaExclusao(EventoDeProcessoAdministrativo evento)
        {
            // An exclusion carries only the process identification. No process data or suspensions
            // are sent.
            return new eSocialEvtTabProcessoInfoProcessoExclusao
            {
                ideProcesso = new TIdeProcesso
                {
                    tpProc = evento.TipoProcessoeSocial.ConverterParaSByte(),
                    nrProc = evento.NrProcessoeSocial,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes()
                }
            };
        }
        #endregion

        /// <summary>
        /// Fills the object from the base lookup with the process fields and its suspensions, using
        /// the same EventoeSocial key for both queries.
        /// </summary>
        public override EventoDeProcessoAdministrativo ObterPorId(string EventoeSocial)
        {
            EventoDeProcessoAdministrativo retorno = base.ObterPorId(EventoeSocial);
            // Each ExecutarConsulta here is preceded by its own AdicionarParametro for
            // :EventoeSocial. Any new query should keep that pairing.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Rows[0] requires a 1070 row for this key; with no row the indexer throws before any
            // field is set.
            var dtRetorno = ServicoDeDados.ExecutarConsulta(@"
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
            retorno.TipoProcessoeSocial = dtRetorno.Campo<string>("TipoProcessoeSocial");
            retorno.NrProcessoeSocial = dtRetorno.Campo<string>("NrProcessoeSocial");
            retorno.InicioValidade = dtRetorno.Campo<DateTime>("InicioValidade");
            retorno.TerminoValidade = dtRetorno.Campo<DateTime?>("TerminoValidade");
            retorno.IndicativoAutoria = dtRetorno.Campo<string>("IndicativoAutoria");
            retorno.IndicMateriaProcesso = dtRetorno.Campo<string>("IndicMateriaProcesso");
            retorno.UFVara = dtRetorno.Campo<string>("UFVara");
            retorno.CodigoMunicipioIBGE = dtRetorno.Campo<string>("CodigoMunicipioIBGE");
            retorno.IdentificacaoVara = dtRetorno.Campo<string>("IdentificacaoVara");
            retorno.NovaValidadeIni = dtRetorno.Campo<DateTime?>("NovaValidadeIni");
            retorno.NovaValidadeFim = dtRetorno.Campo<DateTime?>("NovaValidadeFim");

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // There is no ORDER BY, so the suspensions come back in whatever order the database
            // returns them.
            var drInformacoesDeSuspensao = ServicoDeDados.ExecutarConsulta(@"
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
            // Rows are appended to the existing InformacoesDeSuspensao collection, one entry per
            // row, so duplicate rows become duplicate entries.
            if (drInformacoesDeSuspensao != null && drInformacoesDeSuspensao.Count > 0)
            {
                foreach (DataRow drInformacaoDeSuspensao in drInformacoesDeSuspensao)
                {
                    retorno.InformacoesDeSuspensao.Add(new EventoDeProcessoAdministrativoInformacoesDeSuspensao
                    {
                        CodigoIndicSuspProc = drInformacaoDeSuspensao.Campo<string>("CodigoIndicSuspProc"),
                        IndicativoDecisao = drInformacaoDeSuspensao.Campo<string>("IndicativoDecisao"),
                        DataDecisao = drInformacaoDeSuspensao.Campo<DateTime>("DataDecisao"),
                        IndicativoDeposito = drInformacaoDeSuspensao.Campo<string>("IndicativoDeposito")
                    });
                }
            }


            return retorno;
        }
        public override void Editar(EventoDeProcessoAdministrativo Evento)
        {
            // The base update runs first, then EditarCamposBase is applied to the 1070 table for
            // the same event.
            base.Editar(Evento);
            EditarCamposBase(Evento, "RHeSocialEventos1070");
        }
        public override EventoDoeSocialDeProcessoAdministrativo MapearEventoParaEventoDoeSocial(EventoDeProcessoAdministrativo Evento)
        {
            // The header is built outside the try block. Failures in the environment, emitter or
            // employer lookups therefore reach the caller unwrapped.
            EventoDoeSocialDeProcessoAdministrativo EventoDoeSocialDeProcessoAdministrativo = new EventoDoeSocialDeProcessoAdministrativo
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
                    infoProcesso = new eSocialEvtTabProcessoInfoProcesso()
                }
            };

            try
            {
                // Only Inclusao, Alteracao and Exclusao are handled. Any other operation value
                // returns the event with infoProcesso.Item left unset.
                if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                    EventoDoeSocialDeProcessoAdministrativo.evtTabProcesso.infoProcesso.Item = MapearEventoParaInclusao(Evento);
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                    EventoDoeSocialDeProcessoAdministrativo.evtTabProcesso.infoProcesso.Item = MapearEventoParaAlteracao(Evento);
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                    EventoDoeSocialDeProcessoAdministrativo.evtTabProcesso.infoProcesso.Item = MapearEventoParaExclusao(Evento);
            }
            catch (Exception ex)
            {
                // A mapping failure is rethrown with the operation description and event id in the
                // message, and the original exception as the inner exception.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-1070 - Tabela de Processos Administrativos/Judiciais. EventoeSocial: {1}.",
                    Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }


            return EventoDoeSocialDeProcessoAdministrativo;
        }
    }
}
