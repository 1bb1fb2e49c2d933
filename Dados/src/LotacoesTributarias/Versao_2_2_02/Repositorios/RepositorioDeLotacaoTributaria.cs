/*
 * Loads S-1020 tax-allocation events and maps them to the eSocial message object. ObterPorId adds
 * to the base entity one row from RheSocialEventos1020, plus one third-party lawsuit entry for
 * each row of RheSocialEventos1020ProcTerc. MapearEventoParaEventoDoeSocial builds the envelope
 * and dispatches on the operation type to an inclusion, alteration or exclusion mapper. Inclusion
 * and alteration share the same data block, which is fed by the ProcessosTerceiros list that
 * ObterPorId fills.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.LotacoesTributarias.Versao_2_2_02.Entidades;
using Dominio.LotacoesTributarias.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Base.Extensoes;
using Dominio.LotacoesTributarias.Versao_2_2_02.Repositorios;

namespace Dados.LotacoesTributarias.Versao_2_2_02.Repositorios
{
    public class RepositorioDeLotacaoTributaria : RepositorioDeEvento<EventoDeLotacaoTributaria, EventoDoeSocialDeLotacaoTributaria>, IRepositorioDeLotacaoTributaria
    {
        #region Métodos Privados

        /// <summary>
        /// Mapeia uma entidade de evento para um tipo de Inclusão do eSocial.
        /// </summary>
        /// <param name="evento">EventoDeLotacaoTributaria</param>
        /// <returns>eSocialEvtTabLotacaoInfoLotacaoInclusao</returns>
        private eSocialEvtTabLotacaoInfoLotacaoInclusao MapearEventoParaInclusao(EventoDeLotacaoTributaria evento)
        {
            var infoInclusao = new eSocialEvtTabLotacaoInfoLotacaoInclusao();

            // All three mappers build ideLotacao from the same three fields: allocation code,
            // start and end of validity.
            infoInclusao.ideLotacao = new TIdeLotacao()
            {
                codLotacao = evento.LotacaoeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            // tpInsc is converted whether or not TipoInscricaoLotacao is present. tpInscSpecified,
            // true only for a non-empty string, decides whether that value counts as present.
            infoInclusao.dadosLotacao = new TDadosLotacao()
            {
                tpLotacao = evento.TipoLotacao,
                tpInscSpecified = !String.IsNullOrEmpty(evento.TipoInscricaoLotacao),
                tpInsc = evento.TipoInscricaoLotacao.ConverterParaSByte(),
                nrInsc = evento.InscricaoLotacao,
                fpasLotacao = new TDadosLotacaoFpasLotacao()
                {
                    fpas = evento.CodigoFPAS,                    
                    codTercs = evento.CodigoTerceiros,
                    codTercsSusp = evento.CodigoTerceirosSusp
                }
            };

            // The lawsuit list is built only when ProcessosTerceiros has entries. With none, the
            // Specified flag is false and infoProcJudTerceiros is left unset.
            infoInclusao.dadosLotacao.fpasLotacao.infoProcJudTerceirosSpecified = evento.ProcessosTerceiros.Count > 0;

            if (infoInclusao.dadosLotacao.fpasLotacao.infoProcJudTerceirosSpecified)
            {
                infoInclusao.dadosLotacao.fpasLotacao.infoProcJudTerceiros = new List<TDadosLotacaoFpasLotacaoProcJudTerceiro>();

                // One message entry per loaded process, in list order. Example: two rows read by
                // ObterPorId become two entries.
                foreach (var processoTerceiro in evento.ProcessosTerceiros)
                {
                    infoInclusao.dadosLotacao.fpasLotacao.infoProcJudTerceiros.Add(new TDadosLotacaoFpasLotacaoProcJudTerceiro
                    {
                        codTerc = processoTerceiro.CodigoTerceiros,
                        nrProcJud = processoTerceiro.NrProcessoeSocial,
                        codSusp = processoTerceiro.CodigoIndicSuspProc
                    });
                }
            }

            // Partial-employment data depends on TipoInscContratante alone. When that string is
            // non-empty, the owner fields are copied as well, and TipoInscProprietario is
            // converted even if it is empty.
            infoInclusao.dadosLotacao.infoEmprParcialSpecified = !String.IsNullOrEmpty(evento.TipoInscContratante);

            if (infoInclusao.dadosLotacao.infoEmprParcialSpecified)
            {
                infoInclusao.dadosLotacao.infoEmprParcial = new TDadosLotacaoInfoEmprParcial()
                {
                    tpInscContrat = evento.TipoInscContratante.ConverterParaSByte(),
                    nrInscContrat = evento.InscricaoContratante,
                    tpInscProp = evento.TipoInscProprietario.ConverterParaSByte(),
                    nrInscProp = evento.InscricaoProprietario
                };
            }
            return infoInclusao;
        }

        /// <summary>
        /// Mapeia uma entidade de evento para um tipo de Alteracao do eSocial.
        /// </summary>
        /// <param name="evento">EventoDeLotacaoTributaria</param>
        /// <returns>eSocialEvtTabLotacaoInfoLotacaoAlteracao</returns>
        private eSocialEvtTabLotacaoInfoLotacaoAlteracao MapearEventoParaAlteracao(EventoDeLotacaoTributaria evento)
        {
            // Builds the same data block as the inclusion mapper, under the same presence rules,
            // and adds novaValidade; changes to the shared block belong in both methods.
            var infoAlteracao = new eSocialEvtTabLotacaoInfoLotacaoAlteracao();

            infoAlteracao.ideLotacao = new TIdeLotacao()
            {
                codLotacao = evento.LotacaoeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            infoAlteracao.dadosLotacao = new TDadosLotacao()
            {
                tpLotacao = evento.TipoLotacao,
                tpInscSpecified = !String.IsNullOrEmpty(evento.TipoInscricaoLotacao),
                tpInsc = evento.TipoInscricaoLotacao.ConverterParaSByte(),
                nrInsc = evento.InscricaoLotacao,
                fpasLotacao = new TDadosLotacaoFpasLotacao()
                {
                    fpas = evento.CodigoFPAS,
                    codTercs = evento.CodigoTerceiros,
                    codTercsSusp = evento.CodigoTerceirosSusp
                }
            };

            // Same rule as inclusion: the list exists only when at least one process was loaded.
            infoAlteracao.dadosLotacao.fpasLotacao.infoProcJudTerceirosSpecified = evento.ProcessosTerceiros.Count > 0;

            if (infoAlteracao.dadosLotacao.fpasLotacao.infoProcJudTerceirosSpecified)
            {
                infoAlteracao.dadosLotacao.fpasLotacao.infoProcJudTerceiros = new List<TDadosLotacaoFpasLotacaoProcJudTerceiro>();

                foreach (var processoTerceiro in evento.ProcessosTerceiros)
                {
                    infoAlteracao.dadosLotacao.fpasLotacao.infoProcJudTerceiros.Add(new TDadosLotacaoFpasLotacaoProcJudTerceiro
                    {
                        codTerc = processoTerceiro.CodigoTerceiros,
                        nrProcJud = processoTerceiro.NrProcessoeSocial,
                        codSusp = processoTerceiro.CodigoIndicSuspProc
                    });
                }
            }

            // Keyed on the contractor's inscription type, as in the inclusion mapper.
            infoAlteracao.dadosLotacao.infoEmprParcialSpecified = !String.IsNullOrEmpty(evento.TipoInscContratante);

            if (infoAlteracao.dadosLotacao.infoEmprParcialSpecified)
            {
                infoAlteracao.dadosLotacao.infoEmprParcial = new TDadosLotacaoInfoEmprParcial()
                {
                    tpInscContrat = evento.TipoInscContratante.ConverterParaSByte(),
                    nrInscContrat = evento.InscricaoContratante,
                    tpInscProp = evento.TipoInscProprietario.ConverterParaSByte(),
                    nrInscProp = evento.InscricaoProprietario
                };
            }

            // novaValidade exists only when NovaValidadeIni is set. When it is, both the start and
            // end values pass through FormatoAnoMes.
            infoAlteracao.novaValidade = evento.NovaValidadeIni == null ? null : new TPeriodoValidade
            {
                iniValid = evento.NovaValidadeIni.FormatoAnoMes(),
                fimValid = evento.NovaValidadeFim.FormatoAnoMes()
            };
            return infoAlteracao;
        }

        /// <summary>
        /// Mapeia uma entidade de evento para um tipo de Exclusão do eSocial.
        /// </summary>
        /// <param name="evento">EventoDeLotacaoTributaria</param>
        /// <returns>eSocialEvtTabLotacaoInfoLotacaoExclusao</returns>
        private eSocialEvtTabLotacaoInfoLotacaoExclusao MapearEventoParaExclusao(EventoDeLotacaoTributaria evento)
        {
            // An exclusion carries only the identifying code and validity, with no data block.
            return new eSocialEvtTabLotacaoInfoLotacaoExclusao()
            {
                ideLotacao = new TIdeLotacao
                {
                    codLotacao = evento.LotacaoeSocial,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes()
                }
            };
        }

        #endregion

        #region IRepositorioDeLotacaoTributaria

        /// <summary>
        /// Fills the base entity from two queries. The first reads the single main row; Rows[0]
        /// throws IndexOutOfRangeException when no row matches, and only the first row is used when
        /// several do. The second appends each third-party lawsuit row to ProcessosTerceiros.
        /// </summary>
        public override EventoDeLotacaoTributaria ObterPorId(string EventoeSocial)
        {
            var evento = base.ObterPorId(EventoeSocial);
            #region Detalhes

            // The parameter name must match the :EventoeSocial placeholder in the query.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var retornoPessoas = ServicoDeDados.ExecutarConsulta(@"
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

            evento.LotacaoeSocial = retornoPessoas.Campo<string>("LotacaoeSocial");
            evento.InicioValidade = retornoPessoas.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = retornoPessoas.Campo<DateTime?>("TerminoValidade");
            evento.TipoLotacao = retornoPessoas.Campo<string>("TipoLotacao");
            evento.TipoInscricaoLotacao = retornoPessoas.Campo<string>("TipoInscricaoLotacao");
            evento.InscricaoLotacao = retornoPessoas.Campo<string>("InscricaoLotacao");
            evento.CodigoFPAS = retornoPessoas.Campo<string>("CodigoFPAS");
            evento.CodigoTerceiros = retornoPessoas.Campo<string>("CodigoTerceiros");
            evento.CodigoTerceirosSusp = retornoPessoas.Campo<string>("CodigoTerceirosSusp");
            evento.TipoInscContratante = retornoPessoas.Campo<string>("TipoInscContratante");
            evento.InscricaoContratante = retornoPessoas.Campo<string>("InscricaoContratante");
            evento.TipoInscProprietario = retornoPessoas.Campo<string>("TipoInscProprietario");
            evento.InscricaoProprietario = retornoPessoas.Campo<string>("InscricaoProprietario");
            evento.NovaValidadeIni = retornoPessoas.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = retornoPessoas.Campo<DateTime?>("NovaValidadeFim");

            // The parameter is added again before the second query, which binds the same
            // :EventoeSocial placeholder.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var retornoTerceiros = ServicoDeDados.ExecutarConsulta(@"
            Select
                CodigoTerceiros,
                NrProcessoeSocial,
                CodigoIndicSuspProc
            From
                RheSocialEventos1020ProcTerc
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // Each child row is appended to the entity's existing ProcessosTerceiros list. With no
            // rows, the list is left as the base returned it, and the mappers then omit the
            // lawsuit group.
            if (retornoTerceiros != null && retornoTerceiros.Count > 0)
            {
                foreach (DataRow row in retornoTerceiros)
                {
                    evento.ProcessosTerceiros.Add(new EventoDeLotacaoTributariaProcessosTerceiros
                    {
                        CodigoTerceiros = row.Campo<string>("CodigoTerceiros"),
                        NrProcessoeSocial = row.Campo<string>("NrProcessoeSocial"),
                        CodigoIndicSuspProc = row.Campo<string>("CodigoIndicSuspProc")
                    });
                }
            }
            #endregion
            return evento;
        }

        /// <summary>
        /// Runs the base edit first, then passes this event's table name to EditarCamposBase.
        /// </summary>
        public override void Editar(EventoDeLotacaoTributaria Evento)
        {
            base.Editar(Evento);
            EditarCamposBase(Evento, "RHeSocialEventos1020");
        }

        /// <summary>
        /// The envelope is built outside the try, so failures in configuration or in the
        /// inscription lookup are not wrapped. Item receives the payload matching
        /// TipoOperacaoeSocial; any other operation value leaves Item unset.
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
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor()
                    },
                    ideEmpregador = new TEmpregador()
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    infoLotacao = new eSocialEvtTabLotacaoInfoLotacao()
                }
            };

            #region Mapear para doeSocial

            try
            {
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    eventoDoeSocial.evtTabLotacao.infoLotacao.Item = this.MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    eventoDoeSocial.evtTabLotacao.infoLotacao.Item = this.MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    eventoDoeSocial.evtTabLotacao.infoLotacao.Item = this.MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception ex)
            {
                // The new exception's message names the operation's description and the event id,
                // and keeps the mapper's exception as InnerException.
                throw new Exception(String.Format("Erro ao mapear {0} do evento S-1020 - Tabela de Lotações Tributárias. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }
            #endregion
            return eventoDoeSocial;
        }

        #endregion
    }
}
