/*
 * Loads an S-2399 termination event from the RHeSocialEventos2399 tables into a domain entity, and
 * maps that entity onto the eSocial object graph used for serialization. ObterPorId first lets the
 * base repository fill the shared fields. It then runs the main query and walks receipts,
 * establishments and rubrics with one query per parent row, followed by the other-employer list.
 * MapearEventoParaEventoDoeSocial builds the event header and the employer and worker
 * identification. It hands the termination block to MapearTermino, which creates each optional
 * branch only when its source list has entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dados.Base.Extensoes;
using Dominio.Base.Extensoes;
using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Entidades;
using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Repositorios;

namespace Dados.TrabalhadorSemVinculoTermino.Versao_2_2_02.Repositorios
{
    /// <summary>
    /// Repositório do Término de Trabalhador Sem Vínculo
    /// </summary>
    public class RepositorioDeTrabalhadorSemVinculoTermino :
        Dados.Repositorios.Eventos.RepositorioDeEvento<EventoDeTrabalhadorSemVinculoTermino, EventoDoeSocialDeTrabalhadorSemVinculoTermino>, IRepositorioDeTrabalhadorSemVinculoTermino
    {
        #region Métodos

        /// <summary>
        /// Mapear o Término
        /// </summary>
        /// <param name="Evento">TrabalhadorSemVinculoTermino</param>
        /// <returns>eSocialEvtTSVTerminoInfoTSVTermino</returns>
        private eSocialEvtTSVTerminoInfoTSVTermino MapearTermino(EventoDeTrabalhadorSemVinculoTermino Evento)
        {
            // dtTerm and mtvDesligTSV are always filled; everything below is optional and is built
            // only from non-empty lists.
            var Termino = new eSocialEvtTSVTerminoInfoTSVTermino
                              {
                                  dtTerm = Evento.DataDesligamento,
                                  mtvDesligTSV = Evento.CausaRescisaoDiretoreSocial
                              };
            /* Se nao tem alguma informacao, nao precisa preencher */
            if (Evento.VerbasRescisorias.Count > 0 || Evento.RemuneracoesOutraEmpresa.Count > 0)
            {
                // verbasResc exists if either list has rows; when both are empty it stays unset
                // and the termination block carries only the date and the reason. Example: no
                // receipts but one other-employer row gives verbasResc with infoMV and no dmDev.
                Termino.verbasResc = new eSocialEvtTSVTerminoInfoTSVTerminoVerbasResc();
                /* Recibo do Período */
                if (Evento.VerbasRescisorias.Count > 0)
                {
                    // The receipt list is created only here, so dmDev is never an empty list; the
                    // same rule holds for ideEstabLot and detVerbas further down.
                    Termino.verbasResc.dmDev = new List<eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDev>();
                    foreach (var item in Evento.VerbasRescisorias)
                    {
                        // Only the receipt identifier goes into the output; the order number used
                        // to load the children is not kept on the entity.
                        var DmDev = new eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDev
                                       {
                                           ideDmDev = item.IdentificadorRecibo
                                       };
                        if (item.Estabelecimentos.Count > 0)
                        {
                            DmDev.ideEstabLot = new List<eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLot>();
                            foreach (var estabelecimento in item.Estabelecimentos)
                            {
                                // tpInsc is the text code converted to sbyte. infoAgNocivo and
                                // infoSimples are built only when their source strings are not
                                // null, so a null exposure grade or Simples indicator leaves out
                                // the whole group instead of sending a converted value.
                                var ideEstabLot = new eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLot
                                                      {
                                                          tpInsc = estabelecimento.TipoInscricaoLotacao.ConverterParaSByte(),
                                                          nrInsc = estabelecimento.InscricaoLotacao,
                                                          codLotacao = estabelecimento.LotacaoeSocial,
                                                          infoAgNocivo = estabelecimento.GrauExposicaoAgNocivoeSocial == null ? null : new eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotInfoAgNocivo
                                                                                                                             {
                                                                                                                                 grauExp = estabelecimento.GrauExposicaoAgNocivoeSocial.ConverterParaSByte()
                                                                                                                             },
                                                          infoSimples = estabelecimento.IndicSubstContrSimples == null ? null : new eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotInfoSimples
                                                                                                                              {
                                                                                                                                  indSimples = estabelecimento.IndicSubstContrSimples.ConverterParaSByte()
                                                                                                                              }
                                                      };
                                if (estabelecimento.Rubricas.Count > 0)
                                {
                                    ideEstabLot.detVerbas = new List<eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotDetVerbas>();
                                    foreach (var rubrica in estabelecimento.Rubricas)
                                    {
                                        // Each optional numeric value is paired with a Specified
                                        // flag, and with XmlSerializer the element is written only
                                        // when its flag is true. vrRubr has no flag and is always
                                        // sent.
                                        var detVerbas = new eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotDetVerbas
                                                            {
                                                                codRubr = rubrica.RubricaeSocial,
                                                                ideTabRubr = rubrica.IdentificacaoTabRubrica,
                                                                qtdRubrSpecified = rubrica.QuantidadeRubrica.HasValue,
                                                                fatorRubrSpecified = rubrica.FatorRubrica.HasValue,
                                                                vrUnitSpecified = rubrica.ValorUnitarioRubrica.HasValue,
                                                                vrRubr = rubrica.ValorTotalRubrica
                                                            };
                                        // Values are copied only when present, because Value on an
                                        // empty nullable throws. Example: QuantidadeRubrica null
                                        // and FatorRubrica 1.5 give qtdRubrSpecified false with
                                        // qtdRubr left at its default, and fatorRubrSpecified true
                                        // with fatorRubr 1.5.
                                        if (detVerbas.qtdRubrSpecified) detVerbas.qtdRubr = rubrica.QuantidadeRubrica.Value;
                                        if (detVerbas.fatorRubrSpecified) detVerbas.fatorRubr = rubrica.FatorRubrica.Value;
                                        if (detVerbas.vrUnitSpecified) detVerbas.vrUnit = rubrica.ValorUnitarioRubrica.Value;
                                        ideEstabLot.detVerbas.Add(detVerbas);
                                    }
                                }
                                DmDev.ideEstabLot.Add(ideEstabLot);
                            }
                        }
                        Termino.verbasResc.dmDev.Add(DmDev);
                    }
                }
                /* Remuneração Outra Empresa */
                if (Evento.RemuneracoesOutraEmpresa.Count > 0)
                {
                    // infoMV is created only when other-employer rows exist. indMV comes from the
                    // event-level IndicadorContribPrev, not from any of those rows.
                    Termino.verbasResc.infoMV = new eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescInfoMV
                                                    {
                                                        indMV = Evento.IndicadorContribPrev.ConverterParaSByte()
                                                    };
                    foreach (var item in Evento.RemuneracoesOutraEmpresa)
                    {
                        // remunOutrEmpr is not assigned in this method, so this Add depends on the
                        // list already existing once infoMV is constructed. Rows are added in the
                        // order the entity holds them.
                        Termino.verbasResc.infoMV.remunOutrEmpr.Add(
                            new TRemunOutrasEmpresas
                                {
                                    tpInsc = item.TipoInscrEmpregador.ConverterParaSByte(),
                                    nrInsc = item.InscricaoEmpregador,
                                    codCateg = item.CategoriaTrabalhador,
                                    vlrRemunOE = item.ValoreSocial
                                });
                    }
                }
            }
            // Returned to MapearEventoParaEventoDoeSocial, which attaches it inside its try block.
            return Termino;
        }

        #endregion

        #region Implementação

        /// <summary>
        /// Builds the full entity for one event identifier: base fields first, then the main row,
        /// the receipt tree and the other-employer rows. The query count grows with the data.
        /// Example: 2 receipts with 3 establishments each take 1 main + 1 receipt + 2 establishment
        /// + 6 rubric + 1 other-employer = 11 queries, on top of whatever the base call runs.
        /// </summary>
        public override EventoDeTrabalhadorSemVinculoTermino ObterPorId(string EventoeSocial)
        {
            // The base call supplies the entity and fills the fields shared by all events; the
            // fields below are set on that same instance.
            var evento = base.ObterPorId(EventoeSocial);
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Rows[0] requires the main row to exist; when no row matches, the DataRowCollection
            // indexer throws and nothing else is loaded.
            var Registro = ServicoDeDados.ExecutarConsulta(Operacoes.OperacoesDeTrabalhadorSemVinculoTermino.Consulta).Rows[0];
            evento.NrReciboeSocialRetificacao = Registro.Campo<string>("NrReciboeSocialRetificacao");
            evento.CPF = Registro.Campo<string>("CPF");
            evento.PIS = Registro.Campo<string>("PIS");
            evento.CategoriaTrabalhador = Registro.Campo<string>("CategoriaTrabalhador");
            // DataDesligamento is read as a non-nullable DateTime, while the other main fields
            // read here are strings.
            evento.DataDesligamento = Registro.Campo<DateTime>("DataDesligamento");
            evento.CausaRescisaoDiretoreSocial = Registro.Campo<string>("CausaRescisaoDiretoreSocial");
            evento.IndicadorContribPrev = Registro.Campo<string>("IndicadorContribPrev");
            // The parameter is added again before this query, as every query in this method is
            // preceded by adding each parameter it names.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var RegistrosRecibos = ServicoDeDados.ExecutarConsulta(Operacoes.OperacoesDeTrabalhadorSemVinculoTermino.ConsultaVerbaRescisoria).Rows;
            // With no receipt rows, nothing is added to VerbasRescisorias, and MapearTermino then
            // skips dmDev.
            if (RegistrosRecibos != null && RegistrosRecibos.Count > 0)
            {
                foreach (DataRow item in RegistrosRecibos)
                {
                    var VerbaRescisoria = new EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoria
                                              {
                                                  IdentificadorRecibo = item.Campo<string>("IdentificadorRecibo")
                                              };
                    ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                    // NroOrdemRecibo comes from the current receipt row and limits the
                    // establishment query to that receipt.
                    ServicoDeDados.AdicionarParametro("NroOrdemRecibo", item.Campo<int>("NroOrdemRecibo"));
                    var RegistrosEstabelecimentos = ServicoDeDados.ExecutarConsulta(Operacoes.OperacoesDeTrabalhadorSemVinculoTermino.ConsultaVerbaRescisoriaEstabelecimento).Rows;
                    if (RegistrosEstabelecimentos != null && RegistrosEstabelecimentos.Count > 0)
                    {
                        foreach (DataRow registroEstabelecimento in RegistrosEstabelecimentos)
                        {
                            var VerbaRescisoriaEstabelecimento = new EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoriaEstabelecimento
                                                                   {
                                                                       TipoInscricaoLotacao = registroEstabelecimento.Campo<string>("TipoInscricaoLotacao"),
                                                                       InscricaoLotacao = registroEstabelecimento.Campo<string>("InscricaoLotacao"),
                                                                       LotacaoeSocial = registroEstabelecimento.Campo<string>("LotacaoeSocial"),
                                                                       GrauExposicaoAgNocivoeSocial = registroEstabelecimento.Campo<string>("GrauExposicaoAgNocivoeSocial"),
                                                                       IndicSubstContrSimples = registroEstabelecimento.Campo<string>("IndicSubstContrSimples")
                                                                   };
                            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                            // Both keys are read from the establishment row, which is why the
                            // establishment query selects NroOrdemRecibo back out; the rubric
                            // query needs all three parameters.
                            ServicoDeDados.AdicionarParametro("NroOrdemRecibo", registroEstabelecimento.Campo<int>("NroOrdemRecibo"));
                            ServicoDeDados.AdicionarParametro("NroOrdemLotacao", registroEstabelecimento.Campo<int>("NroOrdemLotacao"));
                            var RegistrosRubricas = ServicoDeDados.ExecutarConsulta(Operacoes.OperacoesDeTrabalhadorSemVinculoTermino.ConsultaVerbaRescisoriaEstabelecimentoRubrica).Rows;
                            if (RegistrosRubricas != null && RegistrosRubricas.Count > 0)
                            {
                                foreach (DataRow registroRubrica in RegistrosRubricas)
                                {
                                    // The three optional amounts are read as decimal?, so a
                                    // missing value reaches MapearTermino as an empty nullable and
                                    // turns into a false Specified flag. ValorTotalRubrica is read
                                    // as a plain decimal.
                                    var Detalhe = new EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoriaEstabelecimentoRubrica
                                                      {
                                                          RubricaeSocial = registroRubrica.Campo<string>("RubricaeSocial"),
                                                          IdentificacaoTabRubrica = registroRubrica.Campo<string>("IdentificacaoTabRubrica"),
                                                          QuantidadeRubrica = registroRubrica.Campo<decimal?>("QuantidadeRubrica"),
                                                          FatorRubrica = registroRubrica.Campo<decimal?>("FatorRubrica"),
                                                          ValorUnitarioRubrica = registroRubrica.Campo<decimal?>("ValorUnitarioRubrica"),
                                                          ValorTotalRubrica = registroRubrica.Campo<decimal>("ValorTotalRubrica")
                                                      };
                                    VerbaRescisoriaEstabelecimento.Rubricas.Add(Detalhe);
                                }
                            }
                            // Each child is attached after its own children are loaded, so the
                            // tree is complete when the receipt is added to the event.
                            VerbaRescisoria.Estabelecimentos.Add(VerbaRescisoriaEstabelecimento);
                        }
                    }
                    evento.VerbasRescisorias.Add(VerbaRescisoria);
                }
            }
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Other-employer rows do not depend on receipts and are filtered only by the event.
            var RegistrosOutrasEmpresas = ServicoDeDados.ExecutarConsulta(Operacoes.OperacoesDeTrabalhadorSemVinculoTermino.ConsultaVerbaRescisoriaOutraEmpresa).Rows;
            if (RegistrosOutrasEmpresas != null && RegistrosOutrasEmpresas.Count > 0)
            {
                foreach (DataRow item in RegistrosOutrasEmpresas)
                {
                    evento.RemuneracoesOutraEmpresa.Add(new EventoDeTrabalhadorSemVinculoTerminoOutraEmpresa
                                                       {
                                                           TipoInscrEmpregador = item.Campo<string>("TipoInscrEmpregador"),
                                                           InscricaoEmpregador = item.Campo<string>("InscricaoEmpregador"),
                                                           CategoriaTrabalhador = item.Campo<string>("CategoriaTrabalhador"),
                                                           ValoreSocial = item.Campo<decimal>("ValoreSocial")
                                                       });
                }
            }
            return evento;
        }

        /// <summary>
        /// Runs the base edit, then calls EditarCamposBase with RHeSocialEventos2399, the table
        /// named by Tabela.
        /// </summary>
        public override void Editar(EventoDeTrabalhadorSemVinculoTermino Evento)
        {
            base.Editar(Evento);
            EditarCamposBase(Evento, Operacoes.OperacoesDeTrabalhadorSemVinculoTermino.Tabela);
        }

        /// <summary>
        /// Turns the loaded entity into the eSocial object graph. Only the termination block is
        /// wrapped in error handling, so failures while building the header or the employer block
        /// propagate unchanged.
        /// </summary>
        public override EventoDoeSocialDeTrabalhadorSemVinculoTermino MapearEventoParaEventoDoeSocial(EventoDeTrabalhadorSemVinculoTermino Evento)
        {
            // Id is the event identifier itself, while tpAmb, procEmi and verProc come from
            // configuration and common services rather than from the event. A null or empty
            // retification receipt becomes null, so nrRecibo is never set to an empty string.
            var EventoDoeSocial = new EventoDoeSocialDeTrabalhadorSemVinculoTermino
                                      {
                                          evtTSVTermino = new eSocialEvtTSVTermino
                                                              {
                                                                  Id = Evento.EventoeSocial,
                                                                  ideEvento = new TIdeEveTrab
                                                                                  {
                                                                                      tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                                                                                      procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                                                                                      verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor(),
                                                                                      indRetif = Evento.TipoOperacaoeSocial.ObterIndicativoDeOriginalOuRetificacao(),
                                                                                      nrRecibo = string.IsNullOrEmpty(Evento.NrReciboeSocialRetificacao) ? null : Evento.NrReciboeSocialRetificacao
                                                                                  },
                                                                  ideEmpregador = new TEmpregador
                                                                                      {
                                                                                          tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                                                                                          nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                                                                                      },
                                                                  ideTrabSemVinculo = new eSocialEvtTSVTerminoIdeTrabSemVinculo
                                                                                          {
                                                                                              cpfTrab = Evento.CPF,
                                                                                              nisTrab = Evento.PIS,
                                                                                              codCateg = Evento.CategoriaTrabalhador
                                                                                          }
                                                              }
                                      };
            try
            {
                EventoDoeSocial.evtTSVTermino.infoTSVTermino = MapearTermino(Evento);
            }
            catch (Exception ex)
            {
                // The new message carries the operation description and the event identifier. The
                // original exception is kept as InnerException, so the failing field can still be
                // traced.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-2399 - Trabalhador Sem Vínculo de Emprego/Estatutário - Término. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }
            return EventoDoeSocial;
        }

        #endregion
    }
}
