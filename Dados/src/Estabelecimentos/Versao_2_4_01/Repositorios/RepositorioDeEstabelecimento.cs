/*
 * Reads and maps S-1005 establishment events for the 2.4.01 layout, with its SQL written inline.
 * ObterPorId takes the event the base repository returns, overlays columns from one row of
 * RheSocialEventos1005 and appends rows from RheSocialEventos1005EntEduc, both filtered by the
 * event id. Editar saves the common data and then the fields on the S-1005 table.
 * MapearEventoParaEventoDoeSocial wraps configuration and employer data into the eSocial envelope,
 * then sets its single operation item from one of three private builders chosen by the operation
 * type.
 */
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.Extensoes;
using Dominio.Estabelecimentos.Versao_2_4_01.Entidades;
using Dominio.Estabelecimentos.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.Estabelecimentos.Versao_2_4_01.Repositorios;
using System;
using System.Collections.Generic;
using System.Data;

namespace Dados.Estabelecimentos.Versao_2_4_01.Repositorios
{
    public class RepositorioDeEstabelecimento:RepositorioDeEvento<EventoDeEstabelecimento, EventoDoeSocialDeEstabelecimento>, IRepositorioDeEstabelecimento
    {
        #region .: eSocial :.
        /// <summary>
        /// Builds the inclusion item. Each nested group is assigned before anything is written into
        /// it, and every optional group becomes null when its controlling nullable is null.
        /// </summary>
        private eSocialEvtTabEstabInfoEstabInclusao MapearEventoParaInclusao(EventoDeEstabelecimento evento)
        {
            var inclusao = new eSocialEvtTabEstabInfoEstabInclusao();

            // Comparing a nullable to null is the same test as !HasValue. A missing end date
            // leaves fimValid null.
            inclusao.ideEstab = new TIdeEstab
            {
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade == null ? null : evento.TerminoValidade.FormatoAnoMes(),
                tpInsc = evento.TipoInscricaoeSocial.ConverterParaSByte(),
                nrInsc = evento.InscricaoeSocial
            };
            inclusao.dadosEstab = new TDadosEstab
            {
                cnaePrep = evento.CNAEeSocial.ToString()
            };
            // The ?? 0 value is a placeholder. Whether fap and aliqRatAjust count as real values
            // is set only by the matching Specified flag, for example AliqRatAjustada null gives
            // aliqRatAjustSpecified false.
            inclusao.dadosEstab.aliqGilrat = new TDadosEstabAliqGilrat
            {
                aliqRat = evento.AliquotaRATEstab.ToString(),
                fapSpecified = evento.AliquotaFAP.HasValue,
                fap = evento.AliquotaFAP ?? 0,
                aliqRatAjustSpecified = evento.AliqRatAjustada.HasValue,
                aliqRatAjust = evento.AliqRatAjustada ?? 0
            };
            // .Value is only reached after the null test, so an absent TipoProcessoRAT skips the
            // whole group. codSusp is null when no suspension code is stored.
            inclusao.dadosEstab.aliqGilrat.procAdmJudRat = evento.TipoProcessoRAT == null ? null : new TDadosEstabAliqGilratProcAdmJudRat
            {
                tpProc = evento.TipoProcessoRAT.Value.ConverterParaSByte(),
                nrProc = evento.NrProcessoRAT,
                codSusp = evento.CodigoIndicSuspProcRAT == null ? null : evento.CodigoIndicSuspProcRAT.Value.ToString()
            };
            // The FAP process group follows the same rule, keyed on TipoProcessoFAP.
            inclusao.dadosEstab.aliqGilrat.procAdmJudFap = evento.TipoProcessoFAP == null ? null : new TDadosEstabAliqGilratProcAdmJudFap
            {
                tpProc = evento.TipoProcessoFAP.Value.ConverterParaSByte(),
                nrProc = evento.NrProcessoFAP,
                codSusp = evento.CodigoIndicSuspProcFAP == null ? null : evento.CodigoIndicSuspProcFAP.ToString()
            };
            inclusao.dadosEstab.infoCaepf = evento.TipoCAEPF == null ? null : new TDadosEstabInfoCaepf
            {
                tpCaepf = evento.TipoCAEPF.Value.ConverterParaSByte()
            };
            inclusao.dadosEstab.infoObra = evento.IndicSubstContrObra == null ? null : new TDadosEstabInfoObra
            {
                indSubstPatrObra = evento.IndicSubstContrObra.Value.ConverterParaSByte()
            };
            // infoTrab and infoApr are always created, whatever the apprentice indicator holds.
            inclusao.dadosEstab.infoTrab = new TDadosEstabInfoTrab
            {
                regPt = evento.OpcaoRegPontoeSocial.ConverterParaSByte()
            };
            inclusao.dadosEstab.infoTrab.infoApr = new TDadosEstabInfoTrabInfoApr
            {
                contApr = evento.IndicContratAprendiz.ConverterParaSByte(),
                nrProcJud = evento.NrProcessoAprendiz,
                contEntEd = evento.ContratAprendizEntEduc
            };
            // InscricaoEntEduc must be non-null. An empty list leaves infoEntEduc unassigned
            // rather than holding an empty collection.
            if (evento.InscricaoEntEduc.Count > 0)
            {
                inclusao.dadosEstab.infoTrab.infoApr.infoEntEduc = new List<TDadosEstabInfoTrabInfoAprInfoEntEduc>();
                foreach (var InscEntEduc in evento.InscricaoEntEduc)
                {
                    inclusao.dadosEstab.infoTrab.infoApr.infoEntEduc.Add(new TDadosEstabInfoTrabInfoAprInfoEntEduc { nrInsc = InscEntEduc });
                }
            }
            // infoPCD is present only when IndicContratPCD is set.
            inclusao.dadosEstab.infoTrab.infoPCD = evento.IndicContratPCD == null ? null : new TDadosEstabInfoTrabInfoPCD
            {
                contPCD = evento.IndicContratPCD.Value.ConverterParaSByte(),
                nrProcJud = evento.NrProcessoPCD
            };

            return inclusao;
        }
        /// <summary>
        /// Builds the alteration item. It produces the same ideEstab and dadosEstab as the
        /// inclusion builder, and those two mappers must be edited together to stay aligned.
        /// </summary>
        private eSocialEvtTabEstabInfoEstabAlteracao MapearEventoParaAlteracao(EventoDeEstabelecimento evento)
        {
            var alteracao = new eSocialEvtTabEstabInfoEstabAlteracao();

            alteracao.ideEstab = new TIdeEstab
            {
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade == null ? null : evento.TerminoValidade.FormatoAnoMes(),
                tpInsc = evento.TipoInscricaoeSocial.ConverterParaSByte(),
                nrInsc = evento.InscricaoeSocial
            };
            alteracao.dadosEstab = new TDadosEstab
            {
                cnaePrep = evento.CNAEeSocial.ToString()
            };
            alteracao.dadosEstab.aliqGilrat = new TDadosEstabAliqGilrat
            {
                aliqRat = evento.AliquotaRATEstab.ToString(),
                fapSpecified = evento.AliquotaFAP.HasValue,
                fap = evento.AliquotaFAP ?? 0,
                aliqRatAjustSpecified = evento.AliqRatAjustada.HasValue,
                aliqRatAjust = evento.AliqRatAjustada ?? 0
            };
            alteracao.dadosEstab.aliqGilrat.procAdmJudRat = evento.TipoProcessoRAT == null ? null : new TDadosEstabAliqGilratProcAdmJudRat
            {
                tpProc = evento.TipoProcessoRAT.Value.ConverterParaSByte(),
                nrProc = evento.NrProcessoRAT,
                codSusp = evento.CodigoIndicSuspProcRAT == null ? null : evento.CodigoIndicSuspProcRAT.Value.ToString()
            };
            alteracao.dadosEstab.aliqGilrat.procAdmJudFap = evento.TipoProcessoFAP == null ? null : new TDadosEstabAliqGilratProcAdmJudFap
            {
                tpProc = evento.TipoProcessoFAP.Value.ConverterParaSByte(),
                nrProc = evento.NrProcessoFAP,
                codSusp = evento.CodigoIndicSuspProcFAP == null ? null : evento.CodigoIndicSuspProcFAP.ToString()
            };
            alteracao.dadosEstab.infoCaepf = evento.TipoCAEPF == null ? null : new TDadosEstabInfoCaepf
            {
                tpCaepf = evento.TipoCAEPF.Value.ConverterParaSByte()
            };
            alteracao.dadosEstab.infoObra = evento.IndicSubstContrObra == null ? null : new TDadosEstabInfoObra
            {
                indSubstPatrObra = evento.IndicSubstContrObra.Value.ConverterParaSByte()
            };
            alteracao.dadosEstab.infoTrab = new TDadosEstabInfoTrab
            {
                regPt = evento.OpcaoRegPontoeSocial.ConverterParaSByte()
            };
            alteracao.dadosEstab.infoTrab.infoApr = new TDadosEstabInfoTrabInfoApr
            {
                contApr = evento.IndicContratAprendiz.ConverterParaSByte(),
                nrProcJud = evento.NrProcessoAprendiz,
                contEntEd = evento.ContratAprendizEntEduc
            };
            if (evento.InscricaoEntEduc.Count > 0)
            {
                alteracao.dadosEstab.infoTrab.infoApr.infoEntEduc = new List<TDadosEstabInfoTrabInfoAprInfoEntEduc>();
                foreach (var InscEntEduc in evento.InscricaoEntEduc)
                {
                    alteracao.dadosEstab.infoTrab.infoApr.infoEntEduc.Add(new TDadosEstabInfoTrabInfoAprInfoEntEduc { nrInsc = InscEntEduc });
                }
            }
            alteracao.dadosEstab.infoTrab.infoPCD = evento.IndicContratPCD == null ? null : new TDadosEstabInfoTrabInfoPCD
            {
                contPCD = evento.IndicContratPCD.Value.ConverterParaSByte(),
                nrProcJud = evento.NrProcessoPCD
            };
            // novaValidade exists only when NovaValidadeIni is set. Its end month is optional, so
            // a start-only change gives an open-ended new period.
            alteracao.novaValidade = evento.NovaValidadeIni == null ? null : new TPeriodoValidade
            {
                iniValid = evento.NovaValidadeIni.FormatoAnoMes(),
                fimValid = evento.NovaValidadeFim == null ? null : evento.NovaValidadeFim.FormatoAnoMes()
            };

            return alteracao;
        }
        /// <summary>
        /// The exclusion item holds only the establishment identification and validity. No
        /// establishment data is read.
        /// </summary>
        private eSocialEvtTabEstabInfoEstabExclusao MapearEventoParaExclusao(EventoDeEstabelecimento evento)
        {
            var exclusao = new eSocialEvtTabEstabInfoEstabExclusao();
            exclusao.ideEstab = new TIdeEstab
            {
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade == null ? null : evento.TerminoValidade.FormatoAnoMes(),
                tpInsc = evento.TipoInscricaoeSocial.ConverterParaSByte(),
                nrInsc = evento.InscricaoeSocial
            };

            return exclusao;
        }

        #endregion

        /// <summary>
        /// Overwrites fields on the base repository's event, which therefore must not be null.
        /// </summary>
        public override EventoDeEstabelecimento ObterPorId(string EventoeSocial)
        {
            var evento = base.ObterPorId(EventoeSocial);

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // The :EventoeSocial bind name matches the parameter added just above. Every column
            // read below must appear in this select list, or its Campo call has no column to read.
            var rows = ServicoDeDados.ExecutarConsulta(@"
            Select
                TipoInscricaoeSocial,
                InscricaoeSocial,
                InicioValidade,
                TerminoValidade,
                CNAEeSocial,
                AliquotaRATEstab,
                AliquotaFAP,
                AliqRatAjustada,
                TipoProcessoRAT,
                NrProcessoRAT,
                CodigoIndicSuspProcRAT,
                TipoProcessoFAP,
                NrProcessoFAP,
                CodigoIndicSuspProcFAP,
                TipoCAEPF,
                IndicSubstContrObra,
                OpcaoRegPontoeSocial,
                IndicContratAprendiz,
                NrProcessoAprendiz,
                ContratAprendizEntEduc,
                IndicContratPCD,
                NrProcessoPCD,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1005
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];

            // Nullable reads are used for the columns that the builders null-check, so absence
            // flows through to those checks.
            evento.AliqRatAjustada = rows.Campo<decimal?>("AliqRatAjustada");
            evento.AliquotaFAP = rows.Campo<decimal?>("AliquotaFAP");
            evento.AliquotaRATEstab = rows.Campo<int>("AliquotaRATEstab");
            evento.CNAEeSocial = rows.Campo<int>("CNAEeSocial");
            evento.CodigoIndicSuspProcFAP = rows.Campo<int?>("CodigoIndicSuspProcFAP");
            evento.CodigoIndicSuspProcRAT = rows.Campo<int?>("CodigoIndicSuspProcRAT");
            evento.ContratAprendizEntEduc = rows.Campo<string>("ContratAprendizEntEduc");
            evento.IndicContratAprendiz = rows.Campo<int>("IndicContratAprendiz");
            evento.IndicContratPCD = rows.Campo<int?>("IndicContratPCD");
            evento.IndicSubstContrObra = rows.Campo<int?>("IndicSubstContrObra");
            evento.InscricaoeSocial = rows.Campo<string>("InscricaoeSocial");
            evento.InicioValidade = rows.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = rows.Campo<DateTime?>("TerminoValidade");
            evento.NovaValidadeIni = rows.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = rows.Campo<DateTime?>("NovaValidadeFim");
            evento.NrProcessoAprendiz = rows.Campo<string>("NrProcessoAprendiz");
            evento.NrProcessoFAP = rows.Campo<string>("NrProcessoFAP");
            evento.NrProcessoPCD = rows.Campo<string>("NrProcessoPCD");
            evento.NrProcessoRAT = rows.Campo<string>("NrProcessoRAT");
            evento.OpcaoRegPontoeSocial = rows.Campo<int>("OpcaoRegPontoeSocial");
            evento.TipoCAEPF = rows.Campo<int?>("TipoCAEPF");
            evento.TipoInscricaoeSocial = rows.Campo<int>("TipoInscricaoeSocial");
            evento.TipoProcessoFAP = rows.Campo<int?>("TipoProcessoFAP");
            evento.TipoProcessoRAT = rows.Campo<int?>("TipoProcessoRAT");

            // The id is bound again for the registrations query.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            DataRowCollection enteducs = ServicoDeDados.ExecutarConsulta(@"
            Select
                InscricaoEntEduc
            From
                RheSocialEventos1005EntEduc
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;
            // Each row adds one registration, in returned order. A query with no rows adds
            // nothing.
            foreach (DataRow entEduc in enteducs)
            {
                evento.InscricaoEntEduc.Add(entEduc.Campo<string>("InscricaoEntEduc"));
            }

            return evento;
        }

        public override void Editar(EventoDeEstabelecimento Evento)
        {
            base.Editar(Evento);
            // The base edit runs first. The table name is passed as a literal here.
            base.EditarCamposBase(Evento, "RHeSocialEventos1005");
        }

        /// <summary>
        /// The envelope is built first, then at most one operation item is attached.
        /// </summary>
        public override EventoDoeSocialDeEstabelecimento MapearEventoParaEventoDoeSocial(EventoDeEstabelecimento Evento)
        {
            var Retorno = new EventoDoeSocialDeEstabelecimento
            {
                evtTabEstab = new eSocialEvtTabEstab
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
                    infoEstab = new eSocialEvtTabEstabInfoEstab()
                }
            };
            try
            {
                // An operation type outside these three leaves Item unassigned without an error.
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    Retorno.evtTabEstab.infoEstab.Item = MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    Retorno.evtTabEstab.infoEstab.Item = MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    Retorno.evtTabEstab.infoEstab.Item = MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception ex)
            {
                // Any mapping exception is wrapped with the operation description and event id,
                // and the original is kept as the inner exception.
                throw new Exception(
                    $"Erro ao mapear {Evento.TipoOperacaoeSocial.ObterDescricao()} do evento S-1005 - Estabelecimentos, Obras ou Unidades de Órgãos Públicos. EventoeSocial: {Evento.EventoeSocial}.",
                    ex);
            }

            return Retorno;
        }
    }
}
