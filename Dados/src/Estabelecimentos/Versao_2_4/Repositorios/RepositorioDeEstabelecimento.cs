/*
 * Loads and maps S-1005 establishment events for the 2.4 layout, turning a stored event into the
 * eSocial request structure. ObterPorId starts from the event the base repository loads, then
 * fills the establishment fields from one row of a second query and the education-entity
 * registrations from a third. MapearEventoParaEventoDoeSocial builds the event envelope
 * (environment, emitting process, employer) and attaches one operation block chosen by the event's
 * operation type. Inclusion and alteration build the same establishment data, alteration adds an
 * optional new validity period, and exclusion carries only the establishment identification.
 */
using Dados.Repositorios.Eventos;
using Dados.Base.Extensoes;
using Dominio.Estabelecimentos.Versao_2_4.Entidades;
using Dominio.Estabelecimentos.Versao_2_4.EntidadesDoeSocial;
using Dominio.Estabelecimentos.Versao_2_4.Repositorios;
using Dominio.Base.TiposComplexos;
using System;
using System.Collections.Generic;
using System.Data;
using Dominio.Base.Extensoes;

namespace Dados.Estabelecimentos.Versao_2_4.Repositorios
{
    ///<summary>
    ///S-1005: Evento de Estabelecimento
    ///</summary>
    public class RepositorioDeEstabelecimento : RepositorioDeEvento<EventoDeEstabelecimento, EventoDoeSocialDeEstabelecimento>, IRepositorioDeEstabelecimento
    {
        /// <summary>
        /// Builds the inclusion block top-down. Parent groups (dadosEstab, aliqGilrat, infoTrab,
        /// infoApr) must be assigned before their children are set on them, so reordering these
        /// statements can cause a NullReferenceException. Optional groups are set to null whenever
        /// the nullable field that drives them has no value.
        /// </summary>
        private eSocialEvtTabEstabInfoEstabInclusao MapearEventoParaInclusao(EventoDeEstabelecimento evento)
        {
            var solicitacao = new eSocialEvtTabEstabInfoEstabInclusao();

            // Dates go out as year-month through FormatoAnoMes. A null TerminoValidade leaves
            // fimValid null, so the validity period has no end month.
            solicitacao.ideEstab = new TIdeEstab
            {
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = !evento.TerminoValidade.HasValue ? null : evento.TerminoValidade.FormatoAnoMes(),
                tpInsc = evento.TipoInscricaoeSocial.ConverterParaSByte(),
                nrInsc = evento.InscricaoeSocial
            };

            solicitacao.dadosEstab = new TDadosEstab
            {
                cnaePrep = evento.CNAEeSocial.ToString(),
            };

            // Each Specified flag copies HasValue from its nullable source, and the 0 from
            // GetValueOrDefault is only a filler. Example: AliquotaFAP null gives fapSpecified
            // false and fap 0; AliquotaFAP 1.2 gives true and 1.2.
            solicitacao.dadosEstab.aliqGilrat = new TDadosEstabAliqGilrat
            {
                aliqRat = evento.AliquotaRATEstab.ToString(),
                fapSpecified = evento.AliquotaFAP.HasValue,
                fap = evento.AliquotaFAP.GetValueOrDefault(0),
                aliqRatAjustSpecified = evento.AliqRatAjustada.HasValue,
                aliqRatAjust = evento.AliqRatAjustada.GetValueOrDefault(0)
            };

            // The RAT process group exists only when TipoProcessoRAT has a value. Its number is
            // copied unchanged, and codSusp stays null unless a suspension code is also set.
            solicitacao.dadosEstab.aliqGilrat.procAdmJudRat = !evento.TipoProcessoRAT.HasValue ? null : new TDadosEstabAliqGilratProcAdmJudRat
            {
                tpProc = evento.TipoProcessoRAT.Value.ConverterParaSByte(),
                nrProc = evento.NrProcessoRAT,
                codSusp = !evento.CodigoIndicSuspProcRAT.HasValue ? null : evento.CodigoIndicSuspProcRAT.Value.ToString()
            };

            // This works like the RAT group. ToString on the nullable code runs only after
            // HasValue is checked, so it yields the number's digits.
            solicitacao.dadosEstab.aliqGilrat.procAdmJudFap = !evento.TipoProcessoFAP.HasValue ? null : new TDadosEstabAliqGilratProcAdmJudFap
            {
                tpProc = evento.TipoProcessoFAP.Value.ConverterParaSByte(),
                nrProc = evento.NrProcessoFAP,
                codSusp = !evento.CodigoIndicSuspProcFAP.HasValue ? null : evento.CodigoIndicSuspProcFAP.ToString()
            };

            // infoCaepf is built only when a CAEPF type is present.
            solicitacao.dadosEstab.infoCaepf = !evento.TipoCAEPF.HasValue ? null : new TDadosEstabInfoCaepf
            {
                tpCaepf = evento.TipoCAEPF.Value.ConverterParaSByte()
            };

            // infoObra is built only when the substitution indicator is present.
            solicitacao.dadosEstab.infoObra = !evento.IndicSubstContrObra.HasValue ? null : new TDadosEstabInfoObra
            {
                indSubstPatrObra = evento.IndicSubstContrObra.Value.ConverterParaSByte()
            };

            // infoTrab is always created, because infoApr and infoPCD are assigned onto it next.
            solicitacao.dadosEstab.infoTrab = new TDadosEstabInfoTrab
            {
                regPt = evento.OpcaoRegPontoeSocial.ConverterParaSByte()
            };

            solicitacao.dadosEstab.infoTrab.infoApr = new TDadosEstabInfoTrabInfoApr
            {
                contApr = evento.IndicContratAprendiz.ConverterParaSByte(),
                nrProcJud = evento.NrProcessoAprendiz,
                contEntEd = evento.ContratAprendizEntEduc
            };

            // Reading Count requires InscricaoEntEduc to be non-null. With zero registrations
            // infoEntEduc is not assigned at all. Two registrations, for example, become two items
            // in list order.
            if (evento.InscricaoEntEduc.Count > 0)
            {
                solicitacao.dadosEstab.infoTrab.infoApr.infoEntEduc = new List<TDadosEstabInfoTrabInfoAprInfoEntEduc>();

                foreach (var inscricao in evento.InscricaoEntEduc)
                {
                    solicitacao.dadosEstab.infoTrab.infoApr.infoEntEduc.Add(new TDadosEstabInfoTrabInfoAprInfoEntEduc { nrInsc = inscricao });
                }
            }

            // The PCD group appears only when IndicContratPCD has a value, and it then carries
            // NrProcessoPCD as is.
            solicitacao.dadosEstab.infoTrab.infoPCD = !evento.IndicContratPCD.HasValue ? null : new TDadosEstabInfoTrabInfoPCD
            {
                contPCD = evento.IndicContratPCD.Value.ConverterParaSByte(),
                nrProcJud = evento.NrProcessoPCD
            };

            return solicitacao;
        }

        /// <summary>
        /// The identification and establishment data are built statement for statement as in
        /// MapearEventoParaInclusao, so an edit to one mapper is not reflected in the other. The
        /// only extra part is novaValidade at the end.
        /// </summary>
        private eSocialEvtTabEstabInfoEstabAlteracao MapearEventoParaAlteracao(EventoDeEstabelecimento evento)
        {
            var solicitacao = new eSocialEvtTabEstabInfoEstabAlteracao();

            solicitacao.ideEstab = new TIdeEstab
            {
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = !evento.TerminoValidade.HasValue ? null : evento.TerminoValidade.FormatoAnoMes(),
                tpInsc = evento.TipoInscricaoeSocial.ConverterParaSByte(),
                nrInsc = evento.InscricaoeSocial
            };

            solicitacao.dadosEstab = new TDadosEstab
            {
                cnaePrep = evento.CNAEeSocial.ToString(),
            };

            solicitacao.dadosEstab.aliqGilrat = new TDadosEstabAliqGilrat
            {
                aliqRat = evento.AliquotaRATEstab.ToString(),
                fapSpecified = evento.AliquotaFAP.HasValue,
                fap = evento.AliquotaFAP.GetValueOrDefault(0),
                aliqRatAjustSpecified = evento.AliqRatAjustada.HasValue,
                aliqRatAjust = evento.AliqRatAjustada.GetValueOrDefault(0)
            };

            solicitacao.dadosEstab.aliqGilrat.procAdmJudRat = !evento.TipoProcessoRAT.HasValue ? null : new TDadosEstabAliqGilratProcAdmJudRat
            {
                tpProc = evento.TipoProcessoRAT.Value.ConverterParaSByte(),
                nrProc = evento.NrProcessoRAT,
                codSusp = !evento.CodigoIndicSuspProcRAT.HasValue ? null : evento.CodigoIndicSuspProcRAT.Value.ToString()
            };

            solicitacao.dadosEstab.aliqGilrat.procAdmJudFap = !evento.TipoProcessoFAP.HasValue ? null : new TDadosEstabAliqGilratProcAdmJudFap
            {
                tpProc = evento.TipoProcessoFAP.Value.ConverterParaSByte(),
                nrProc = evento.NrProcessoFAP,
                codSusp = !evento.CodigoIndicSuspProcFAP.HasValue ? null : evento.CodigoIndicSuspProcFAP.ToString()
            };

            solicitacao.dadosEstab.infoCaepf = !evento.TipoCAEPF.HasValue ? null : new TDadosEstabInfoCaepf
            {
                tpCaepf = evento.TipoCAEPF.Value.ConverterParaSByte()
            };

            solicitacao.dadosEstab.infoObra = !evento.IndicSubstContrObra.HasValue ? null : new TDadosEstabInfoObra
            {
                indSubstPatrObra = evento.IndicSubstContrObra.Value.ConverterParaSByte()
            };

            solicitacao.dadosEstab.infoTrab = new TDadosEstabInfoTrab
            {
                regPt = evento.OpcaoRegPontoeSocial.ConverterParaSByte()
            };

            solicitacao.dadosEstab.infoTrab.infoApr = new TDadosEstabInfoTrabInfoApr
            {
                contApr = evento.IndicContratAprendiz.ConverterParaSByte(),
                nrProcJud = evento.NrProcessoAprendiz,
                contEntEd = evento.ContratAprendizEntEduc
            };

            if (evento.InscricaoEntEduc.Count > 0)
            {
                solicitacao.dadosEstab.infoTrab.infoApr.infoEntEduc = new List<TDadosEstabInfoTrabInfoAprInfoEntEduc>();

                foreach (var inscricao in evento.InscricaoEntEduc)
                {
                    solicitacao.dadosEstab.infoTrab.infoApr.infoEntEduc.Add(new TDadosEstabInfoTrabInfoAprInfoEntEduc { nrInsc = inscricao });
                }
            }

            solicitacao.dadosEstab.infoTrab.infoPCD = !evento.IndicContratPCD.HasValue ? null : new TDadosEstabInfoTrabInfoPCD
            {
                contPCD = evento.IndicContratPCD.Value.ConverterParaSByte(),
                nrProcJud = evento.NrProcessoPCD
            };

            // A partir da versão 1.5, quando o empregador optar por fazer a 
            // alteração de período de validade das informações no ambiente atual e sincronizar tal informação no eSocial, 
            // deverá preencher os campos novaValidade\iniValid e novaValidade\fimValid 
            solicitacao.novaValidade = !evento.NovaValidadeIni.HasValue ? null : new TPeriodoValidade
            {
                iniValid = evento.NovaValidadeIni.FormatoAnoMes(),
                fimValid = !evento.NovaValidadeFim.HasValue ? null : evento.NovaValidadeFim.FormatoAnoMes()
            };

            return solicitacao;
        }

        /// <summary>
        /// Only ideEstab is filled. None of the rate, process or workforce fields are read for an
        /// exclusion.
        /// </summary>
        private eSocialEvtTabEstabInfoEstabExclusao MapearEventoParaExclusao(EventoDeEstabelecimento evento)
        {
            var solicitacao = new eSocialEvtTabEstabInfoEstabExclusao
            {
                ideEstab = new TIdeEstab
                {
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = !evento.TerminoValidade.HasValue ? null : evento.TerminoValidade.FormatoAnoMes(),
                    tpInsc = evento.TipoInscricaoeSocial.ConverterParaSByte(),
                    nrInsc = evento.InscricaoeSocial
                }
            };

            return solicitacao;
        }

        /// <summary>
        /// The base repository's result is reused and overwritten field by field, so
        /// base.ObterPorId must return a non-null event. The queries come from the Versao_2_4_01
        /// operations class.
        /// </summary>
        public override EventoDeEstabelecimento ObterPorId(string EventoeSocial)
        {
            var evento = base.ObterPorId(EventoeSocial);

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Only the first row is read. If no row matches, the indexer throws before any field
            // is set.
            var tabeventos = ServicoDeDados.ExecutarConsulta(Versao_2_4_01.Operacoes.OperacoesDeEstabelecimento.Consulta).Rows[0];

            // Columns that the mappers treat as optional are read into nullable types, so their
            // emptiness carries through to the null checks there.
            evento.AliqRatAjustada = tabeventos.Campo<decimal?>("AliqRatAjustada");
            evento.AliquotaFAP = tabeventos.Campo<decimal?>("AliquotaFAP");
            evento.AliquotaRATEstab = tabeventos.Campo<int>("AliquotaRATEstab");
            evento.CNAEeSocial = tabeventos.Campo<int>("CNAEeSocial");
            evento.CodigoIndicSuspProcFAP = tabeventos.Campo<int?>("CodigoIndicSuspProcFAP");
            evento.CodigoIndicSuspProcRAT = tabeventos.Campo<int?>("CodigoIndicSuspProcRAT");
            evento.ContratAprendizEntEduc = tabeventos.Campo<string>("ContratAprendizEntEduc");
            evento.IndicContratAprendiz = tabeventos.Campo<int>("IndicContratAprendiz");
            evento.IndicContratPCD = tabeventos.Campo<int?>("IndicContratPCD");
            evento.IndicSubstContrObra = tabeventos.Campo<int?>("IndicSubstContrObra");
            evento.InscricaoeSocial = tabeventos.Campo<string>("InscricaoeSocial");
            evento.InicioValidade = tabeventos.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = tabeventos.Campo<DateTime?>("TerminoValidade");
            evento.NovaValidadeIni = tabeventos.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = tabeventos.Campo<DateTime?>("NovaValidadeFim");
            evento.NrProcessoAprendiz = tabeventos.Campo<string>("NrProcessoAprendiz");
            evento.NrProcessoFAP = tabeventos.Campo<string>("NrProcessoFAP");
            evento.NrProcessoPCD = tabeventos.Campo<string>("NrProcessoPCD");
            evento.NrProcessoRAT = tabeventos.Campo<string>("NrProcessoRAT");
            evento.OpcaoRegPontoeSocial = tabeventos.Campo<int>("OpcaoRegPontoeSocial");
            evento.TipoCAEPF = tabeventos.Campo<int?>("TipoCAEPF");
            evento.TipoInscricaoeSocial = tabeventos.Campo<int>("TipoInscricaoeSocial");
            evento.TipoProcessoFAP = tabeventos.Campo<int?>("TipoProcessoFAP");
            evento.TipoProcessoRAT = tabeventos.Campo<int?>("TipoProcessoRAT");

            // The id is bound again for the registrations query, which may return any number of
            // rows, including none.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            var tabeventosnumero = ServicoDeDados.ExecutarConsulta(Versao_2_4_01.Operacoes.OperacoesDeEstabelecimento.ConsultaNumeroInscricao).Rows;

            // Rows are appended in the order returned. With no rows, the list keeps whatever it
            // already held.
            foreach (DataRow rows in tabeventosnumero)
            {
                evento.InscricaoEntEduc.Add(rows.Campo<string>("InscricaoEntEduc"));
            }

            return evento;
        }

        /// <summary>
        /// The base edit runs first, then EditarCamposBase runs against the table named by the
        /// Versao_2_4_01 Tabela constant.
        /// </summary>
        public override void Editar(EventoDeEstabelecimento Evento)
        {
            base.Editar(Evento);

            EditarCamposBase(Evento, Versao_2_4_01.Operacoes.OperacoesDeEstabelecimento.Tabela);
        }

        /// <summary>
        /// In the envelope, the environment and emitting process come from configuration. The
        /// common-info service supplies verProc and derives the employer number from the company,
        /// inscription type and inscription number.
        /// </summary>
        public override EventoDoeSocialDeEstabelecimento MapearEventoParaEventoDoeSocial(EventoDeEstabelecimento Evento)
        {
            var solicitacao = new EventoDoeSocialDeEstabelecimento 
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
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(
                            Evento.Empresa,
                            Evento.TipoDeInscricaoDoEmpregador,
                            Evento.NumeroDeInscricaoDoEmpregador
                        )
                    },
                    infoEstab = new eSocialEvtTabEstabInfoEstab()
                }
            };

            try
            {
                // At most one mapper runs. An operation type other than these three leaves
                // infoEstab.Item unassigned, and the envelope is still returned.
                if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                    solicitacao.evtTabEstab.infoEstab.Item = MapearEventoParaInclusao(Evento);
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                    solicitacao.evtTabEstab.infoEstab.Item = MapearEventoParaAlteracao(Evento);
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                    solicitacao.evtTabEstab.infoEstab.Item = MapearEventoParaExclusao(Evento);
            }
            catch (Exception ex)
            {
                // Any exception from a mapper is rethrown with the operation's description and the
                // event id, and the original is kept as the inner exception.
                throw new Exception(
                    String.Format("Erro ao mapear {0} do evento S-1005 - Estabelecimentos, Obras ou Unidades de Órgãos Públicos. EventoeSocial: {1}.",
                    Evento.TipoOperacaoeSocial.ObterDescricao(),
                    Evento.EventoeSocial
                    ),
                    ex
                );
            }

            return solicitacao;
        }
    }
}
