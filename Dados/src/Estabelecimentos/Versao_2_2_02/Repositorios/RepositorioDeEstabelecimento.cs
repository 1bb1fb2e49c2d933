/*
 * Maps S-1005 establishment events between the database and the eSocial evtTabEstab structure.
 * ObterPorId lets the base repository build the event and fills its scalar fields from the first
 * row of OperacoesDeEstabelecimento.Consulta. It then appends the InscricaoEntEduc value of each
 * row returned by ConsultaNumeroInscricao. MapearEventoParaEventoDoeSocial builds the header from
 * configuration and the common-information service and, by TipoOperacaoeSocial, fills
 * infoEstab.Item with an inclusion, alteration or exclusion payload. The inclusion and alteration
 * builders produce the same dadosEstab tree, in which nullable source fields decide whether the
 * optional process, CAEPF, obra and PCD groups exist.
 */
using Dados.Base.Extensoes;
using Dominio.Base.Extensoes;
using Dominio.Base.TiposComplexos;
using Dominio.Estabelecimentos.Versao_2_2_02.Entidades;
using Dominio.Estabelecimentos.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Estabelecimentos.Versao_2_2_02.Repositorios;
using System.Collections.Generic;
using System.Data;
using Dados.Estabelecimentos.Versao_2_2_02.Operacoes;

namespace Dados.Estabelecimentos.Versao_2_2_02.Repositorios
{
    /// <summary>
    /// The SQL text and the table name used below come from OperacoesDeEstabelecimento.
    /// </summary>
    public class RepositorioDeEstabelecimento : Dados.Repositorios.Eventos.RepositorioDeEvento<EventoDeEstabelecimento, EventoDoeSocialDeEstabelecimento>, IRepositorioDeEstabelecimento
    {
        /// <summary>
        /// Builds the payload in steps: the initializer creates the key and CNAE, then each group
        /// is attached to dadosEstab below. TerminoValidade is tested for null before
        /// FormatoAnoMes, so an open validity gives fimValid null.
        /// </summary>
        private eSocialEvtTabEstabInfoEstabInclusao MapearEventoParaInclusao(EventoDeEstabelecimento evento)
        {
            // cnaePrep is the decimal text of the int CNAEeSocial, so for example 1234567 becomes
            // "1234567".
            var evtTabEstabInfoEstabInclusao = new eSocialEvtTabEstabInfoEstabInclusao
            {
                ideEstab = new TIdeEstab
                {
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade == null ? null : evento.TerminoValidade.FormatoAnoMes(),
                    tpInsc = evento.TipoInscricaoeSocial.ConverterParaSByte(),
                    nrInsc = evento.InscricaoeSocial
                },
                dadosEstab = new TDadosEstab
                {
                    cnaePrep = evento.CNAEeSocial.ToString()
                }
            };

            // aliqRat is the text of the int AliquotaRATEstab. The Specified flags mirror
            // HasValue: a null AliquotaFAP gives fap 0 with fapSpecified false, and an AliquotaFAP
            // of 1.5 gives fap 1.5 with fapSpecified true. aliqRatAjust follows the same rule from
            // AliqRatAjustada.
            var  aliqGilrat = new TDadosEstabAliqGilrat
            {
                aliqRat = evento.AliquotaRATEstab.ToString(),
                fapSpecified = evento.AliquotaFAP.HasValue,
                fap = evento.AliquotaFAP.GetValueOrDefault(),
                aliqRatAjustSpecified = evento.AliqRatAjustada.HasValue,
                aliqRatAjust = evento.AliqRatAjustada.GetValueOrDefault()
            };
            // aliqGilrat has to be attached here, because the next two statements set its process
            // sub-groups through dadosEstab.aliqGilrat.
            evtTabEstabInfoEstabInclusao.dadosEstab.aliqGilrat = aliqGilrat;

            // procAdmJudRat exists only when TipoProcessoRAT has a value. Inside it, codSusp is
            // the text of CodigoIndicSuspProcRAT, or null when that is null.
            evtTabEstabInfoEstabInclusao.dadosEstab.aliqGilrat.procAdmJudRat = evento.TipoProcessoRAT == null
                ? (TDadosEstabAliqGilratProcAdmJudRat) null
                : new TDadosEstabAliqGilratProcAdmJudRat
                {
                    tpProc = evento.TipoProcessoRAT.Value.ConverterParaSByte(),
                    nrProc = evento.NrProcessoRAT,
                    codSusp = evento.CodigoIndicSuspProcRAT == null ? null : evento.CodigoIndicSuspProcRAT.Value.ToString()
                };

            // The FAP group follows the same rule, keyed on TipoProcessoFAP. Its codSusp ternary
            // already excludes null before ToString.
            evtTabEstabInfoEstabInclusao.dadosEstab.aliqGilrat.procAdmJudFap = evento.TipoProcessoFAP == null
                ? (TDadosEstabAliqGilratProcAdmJudFap) null
                : new TDadosEstabAliqGilratProcAdmJudFap
                {
                    tpProc = evento.TipoProcessoFAP.Value.ConverterParaSByte(),
                    nrProc = evento.NrProcessoFAP,
                    codSusp = evento.CodigoIndicSuspProcFAP == null ? (string) null : evento.CodigoIndicSuspProcFAP.ToString()
                };

            // infoCaepf here and infoObra below are each present only when their source field
            // (TipoCAEPF or IndicSubstContrObra) has a value.
            evtTabEstabInfoEstabInclusao.dadosEstab.infoCaepf = evento.TipoCAEPF == null
                ? (TDadosEstabInfoCaepf) null
                : new TDadosEstabInfoCaepf
                {
                    tpCaepf = evento.TipoCAEPF.Value.ConverterParaSByte()
                };

            evtTabEstabInfoEstabInclusao.dadosEstab.infoObra = evento.IndicSubstContrObra == null
                ? (TDadosEstabInfoObra) null
                : new TDadosEstabInfoObra
                {
                    indSubstPatrObra = evento.IndicSubstContrObra.Value.ConverterParaSByte()
                };


            // infoTrab is always created, with regPt taken from OpcaoRegPontoeSocial. It must
            // exist before infoApr and infoPCD are set on it.
            evtTabEstabInfoEstabInclusao.dadosEstab.infoTrab = new TDadosEstabInfoTrab
            {
                regPt = evento.OpcaoRegPontoeSocial.ConverterParaSByte()
            };

            // infoApr is always sent. nrProcJud and contEntEd are copied as read, including when
            // they are null.
            evtTabEstabInfoEstabInclusao.dadosEstab.infoTrab.infoApr = new TDadosEstabInfoTrabInfoApr
            {
                contApr = evento.IndicContratAprendiz.ConverterParaSByte(),
                nrProcJud = evento.NrProcessoAprendiz,
                contEntEd = evento.ContratAprendizEntEduc
            };

            // infoEntEduc is created only when there is at least one inscription, so an empty list
            // leaves it unassigned. For example, two inscriptions yield two entries in the same
            // order.
            if (evento.InscricaoEntEduc.Count > 0)
            {
                evtTabEstabInfoEstabInclusao.dadosEstab.infoTrab.infoApr.infoEntEduc =
                    new List<TDadosEstabInfoTrabInfoAprInfoEntEduc>();

                foreach (var info in evento.InscricaoEntEduc)
                {
                    evtTabEstabInfoEstabInclusao.dadosEstab.infoTrab.infoApr.infoEntEduc.Add(
                        new TDadosEstabInfoTrabInfoAprInfoEntEduc()
                        {
                            nrInsc = info
                        });
                }
            }

            // infoPCD is present only when IndicContratPCD has a value, and it carries
            // NrProcessoPCD as read.
            evtTabEstabInfoEstabInclusao.dadosEstab.infoTrab.infoPCD = evento.IndicContratPCD == null
                ? (TDadosEstabInfoTrabInfoPCD) null
                : new TDadosEstabInfoTrabInfoPCD
                {
                    contPCD = evento.IndicContratPCD.Value.ConverterParaSByte(),
                    nrProcJud = evento.NrProcessoPCD
                };

            return evtTabEstabInfoEstabInclusao;
        }

        /// <summary>
        /// Alteração builds the same ideEstab and dadosEstab tree as inclusion, in the same order,
        /// and then adds novaValidade.
        /// </summary>
        private eSocialEvtTabEstabInfoEstabAlteracao MapearEventoParaAlteracao(EventoDeEstabelecimento evento)
        {
            var evtTabEstabInfoEstabAlteracao = new eSocialEvtTabEstabInfoEstabAlteracao
            {
                ideEstab = new TIdeEstab
                {
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade == null ? null : evento.TerminoValidade.FormatoAnoMes(),
                    tpInsc = evento.TipoInscricaoeSocial.ConverterParaSByte(),
                    nrInsc = evento.InscricaoeSocial
                },
                dadosEstab = new TDadosEstab
                {
                    cnaePrep = evento.CNAEeSocial.ToString()
                }
            };

            // Same Specified rule as inclusion: each flag is false and the value is 0 when its
            // nullable source is null.
            var aliqGilrat = new TDadosEstabAliqGilrat
            {
                aliqRat = evento.AliquotaRATEstab.ToString(),
                fapSpecified = evento.AliquotaFAP.HasValue,
                fap = evento.AliquotaFAP.GetValueOrDefault(),
                aliqRatAjustSpecified = evento.AliqRatAjustada.HasValue,
                aliqRatAjust = evento.AliqRatAjustada.GetValueOrDefault()
            };
            evtTabEstabInfoEstabAlteracao.dadosEstab.aliqGilrat = aliqGilrat;

            // The process, CAEPF and obra groups below use the same presence rules as inclusion,
            // one per nullable source field.
            evtTabEstabInfoEstabAlteracao.dadosEstab.aliqGilrat.procAdmJudRat = evento.TipoProcessoRAT == null
                ? null
                : new TDadosEstabAliqGilratProcAdmJudRat
                {
                    tpProc = evento.TipoProcessoRAT.Value.ConverterParaSByte(),
                    nrProc = evento.NrProcessoRAT,
                    codSusp = evento.CodigoIndicSuspProcRAT == null ? null : evento.CodigoIndicSuspProcRAT.Value.ToString()
                };

            evtTabEstabInfoEstabAlteracao.dadosEstab.aliqGilrat.procAdmJudFap = evento.TipoProcessoFAP == null
                ? null
                : new TDadosEstabAliqGilratProcAdmJudFap
                {
                    tpProc = evento.TipoProcessoFAP.Value.ConverterParaSByte(),
                    nrProc = evento.NrProcessoFAP,
                    codSusp = evento.CodigoIndicSuspProcFAP == null ? null : evento.CodigoIndicSuspProcFAP.ToString()
                };

            evtTabEstabInfoEstabAlteracao.dadosEstab.infoCaepf = evento.TipoCAEPF == null
                ? null
                : new TDadosEstabInfoCaepf
                {
                    tpCaepf = evento.TipoCAEPF.Value.ConverterParaSByte()
                };

            evtTabEstabInfoEstabAlteracao.dadosEstab.infoObra = evento.IndicSubstContrObra == null
                ? null
                : new TDadosEstabInfoObra
                {
                    indSubstPatrObra = evento.IndicSubstContrObra.Value.ConverterParaSByte()
                };


            // infoTrab has to be created before infoApr and infoPCD are assigned on it below.
            evtTabEstabInfoEstabAlteracao.dadosEstab.infoTrab = new TDadosEstabInfoTrab
            {
                regPt = evento.OpcaoRegPontoeSocial.ConverterParaSByte()
            };

            evtTabEstabInfoEstabAlteracao.dadosEstab.infoTrab.infoApr = new TDadosEstabInfoTrabInfoApr
            {
                contApr = evento.IndicContratAprendiz.ConverterParaSByte(),
                nrProcJud = evento.NrProcessoAprendiz,
                contEntEd = evento.ContratAprendizEntEduc
            };

            // An empty InscricaoEntEduc leaves infoEntEduc unassigned rather than an empty list.
            if (evento.InscricaoEntEduc.Count > 0)
            {
                evtTabEstabInfoEstabAlteracao.dadosEstab.infoTrab.infoApr.infoEntEduc =
                    new List<TDadosEstabInfoTrabInfoAprInfoEntEduc>();

                foreach (var info in evento.InscricaoEntEduc)
                {
                    evtTabEstabInfoEstabAlteracao.dadosEstab.infoTrab.infoApr.infoEntEduc.Add(
                        new TDadosEstabInfoTrabInfoAprInfoEntEduc()
                        {
                            nrInsc = info
                        });
                }
            }

            evtTabEstabInfoEstabAlteracao.dadosEstab.infoTrab.infoPCD = evento.IndicContratPCD == null
                ? null
                : new TDadosEstabInfoTrabInfoPCD
                {
                    contPCD = evento.IndicContratPCD.Value.ConverterParaSByte(),
                    nrProcJud = evento.NrProcessoPCD
                };

            // novaValidade exists only when NovaValidadeIni has a value, and its end is null when
            // NovaValidadeFim is null. For example, a set Ini with a null Fim gives a period with
            // a formatted iniValid and a null fimValid.
            evtTabEstabInfoEstabAlteracao.novaValidade = evento.NovaValidadeIni == null ? null :
                new TPeriodoValidade
                {
                    iniValid = evento.NovaValidadeIni.FormatoAnoMes(),
                    fimValid = evento.NovaValidadeFim == null ? null : evento.NovaValidadeFim.FormatoAnoMes()
                };
            return evtTabEstabInfoEstabAlteracao;
        }

        /// <summary>
        /// Exclusão sends only ideEstab, which is the validity window plus the inscription type and
        /// number, with no dadosEstab.
        /// </summary>
        private eSocialEvtTabEstabInfoEstabExclusao MapearEventoParaExclusao(EventoDeEstabelecimento evento)
        {
            return new eSocialEvtTabEstabInfoEstabExclusao
            {
                ideEstab = new TIdeEstab
                {
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade == null ? null : evento.TerminoValidade.FormatoAnoMes(),
                    tpInsc = evento.TipoInscricaoeSocial.ConverterParaSByte(),
                    nrInsc = evento.InscricaoeSocial
                }
            };
        }

        /// <summary>
        /// Builds on the event from the base ObterPorId: the scalar columns come from Consulta, and
        /// the InscricaoEntEduc values come from ConsultaNumeroInscricao.
        /// </summary>
        public override EventoDeEstabelecimento ObterPorId(string EventoeSocial)
        {
            var evento = base.ObterPorId(EventoeSocial);

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            
            // Only the first row is used. An empty result makes Rows[0] throw, so the event must
            // exist for Consulta.
            var row = ServicoDeDados.ExecutarConsulta(OperacoesDeEstabelecimento.Consulta).Rows[0];

            // The optional columns are read as decimal?, int? or DateTime?, and the mappers test
            // them for null. For example, a null TipoProcessoRAT later suppresses procAdmJudRat.
            evento.AliqRatAjustada = row.Campo<decimal?>("AliqRatAjustada");
            evento.AliquotaFAP = row.Campo<decimal?>("AliquotaFAP");
            evento.AliquotaRATEstab = row.Campo<int>("AliquotaRATEstab");
            evento.CNAEeSocial = row.Campo<int>("CNAEeSocial");
            evento.CodigoIndicSuspProcFAP = row.Campo<int?>("CodigoIndicSuspProcFAP");
            evento.CodigoIndicSuspProcRAT = row.Campo<int?>("CodigoIndicSuspProcRAT");
            evento.ContratAprendizEntEduc = row.Campo<string>("ContratAprendizEntEduc");
            evento.IndicContratAprendiz = row.Campo<int>("IndicContratAprendiz");
            evento.IndicContratPCD = row.Campo<int?>("IndicContratPCD");
            evento.IndicSubstContrObra = row.Campo<int?>("IndicSubstContrObra");
            evento.InscricaoeSocial = row.Campo<string>("InscricaoeSocial");
            // InicioValidade is read as a non-nullable DateTime, while TerminoValidade and the
            // NovaValidade pair are nullable.
            evento.InicioValidade = row.Campo<System.DateTime>("InicioValidade");
            evento.TerminoValidade = row.Campo<System.DateTime?>("TerminoValidade");
            evento.NovaValidadeIni = row.Campo<System.DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = row.Campo<System.DateTime?>("NovaValidadeFim");
            evento.NrProcessoAprendiz = row.Campo<string>("NrProcessoAprendiz");
            evento.NrProcessoFAP = row.Campo<string>("NrProcessoFAP");
            evento.NrProcessoPCD = row.Campo<string>("NrProcessoPCD");
            evento.NrProcessoRAT = row.Campo<string>("NrProcessoRAT");
            evento.OpcaoRegPontoeSocial = row.Campo<int>("OpcaoRegPontoeSocial");
            evento.TipoCAEPF = row.Campo<int?>("TipoCAEPF");
            evento.TipoInscricaoeSocial = row.Campo<int>("TipoInscricaoeSocial");
            evento.TipoProcessoFAP = row.Campo<int?>("TipoProcessoFAP");
            evento.TipoProcessoRAT = row.Campo<int?>("TipoProcessoRAT");


            // EventoeSocial is added again right before the second query, just as it was before
            // the first one.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // This query may return any number of rows, and zero rows is a normal case.
            var rows = ServicoDeDados.ExecutarConsulta(OperacoesDeEstabelecimento.ConsultaNumeroInscricao).Rows;
            // Each row appends one inscription to the existing evento.InscricaoEntEduc in row
            // order. With no rows the list is unchanged, and the mappers then omit infoEntEduc.
            foreach (DataRow rw in rows)
            {
                evento.InscricaoEntEduc.Add(rw.Campo<string>("InscricaoEntEduc"));
            }

            return evento;
        }

        /// <summary>
        /// The base edit runs first, then EditarCamposBase with OperacoesDeEstabelecimento.Tabela.
        /// </summary>
        public override void Editar(EventoDeEstabelecimento Evento)
        {
            base.Editar(Evento);
            EditarCamposBase(Evento, OperacoesDeEstabelecimento.Tabela);
        }

    
        /// <summary>
        /// The envelope Id is the stored EventoeSocial, and ideEmpregador is a TEmpregador here.
        /// Its nrInsc is resolved by the common-information service from Empresa and the employer
        /// inscription type and number.
        /// </summary>
        public override EventoDoeSocialDeEstabelecimento MapearEventoParaEventoDoeSocial(EventoDeEstabelecimento Evento)
        {
            var evento = new EventoDoeSocialDeEstabelecimento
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
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa,
                            Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    infoEstab = new eSocialEvtTabEstabInfoEstab()
                }
            };

            // Only the operation mapping is inside the try, so errors while building the header
            // are not wrapped. If TipoOperacaoeSocial matches none of the three values, Item is
            // never assigned.
            try
            {
                // Example: TipoOperacaoeSocial = Alteracao skips this branch and sets Item to the
                // payload from MapearEventoParaAlteracao, including novaValidade when
                // NovaValidadeIni is set.
                if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    evento.evtTabEstab.infoEstab.Item = MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    evento.evtTabEstab.infoEstab.Item = MapearEventoParaAlteracao(Evento);
                }
                else if(Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    evento.evtTabEstab.infoEstab.Item = MapearEventoParaExclusao(Evento);
                }

            }
            catch (System.Exception exception)
            {
                // The wrapper names the operation through ObterDescricao and the event Id, and it
                // keeps the original exception as InnerException.
                throw new System.Exception($"Erro ao mapear {Evento.TipoOperacaoeSocial.ObterDescricao()} do evento S-1005 - Estabelecimentos, Obras ou Unidades de Órgãos Públicos. EventoeSocial: {Evento.EventoeSocial}.", exception);
            }

            return evento;
        }
    }
}
