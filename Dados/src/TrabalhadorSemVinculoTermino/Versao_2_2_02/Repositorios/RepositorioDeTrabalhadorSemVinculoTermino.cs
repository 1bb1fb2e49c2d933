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
            var Termino = new eSocialEvtTSVTerminoInfoTSVTermino
                              {
                                  dtTerm = Evento.DataDesligamento,
                                  mtvDesligTSV = Evento.CausaRescisaoDiretoreSocial
                              };
            /* Se nao tem alguma informacao, nao precisa preencher */
            if (Evento.VerbasRescisorias.Count > 0 || Evento.RemuneracoesOutraEmpresa.Count > 0)
            {
                Termino.verbasResc = new eSocialEvtTSVTerminoInfoTSVTerminoVerbasResc();
                /* Recibo do Período */
                if (Evento.VerbasRescisorias.Count > 0)
                {
                    Termino.verbasResc.dmDev = new List<eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDev>();
                    foreach (var item in Evento.VerbasRescisorias)
                    {
                        var DmDev = new eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDev
                                       {
                                           ideDmDev = item.IdentificadorRecibo
                                       };
                        if (item.Estabelecimentos.Count > 0)
                        {
                            DmDev.ideEstabLot = new List<eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLot>();
                            foreach (var x in item.Estabelecimentos)
                            {
                                var ideEstabLot = new eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLot
                                                      {
                                                          tpInsc = x.TipoInscricaoLotacao.ConverterParaSByte(),
                                                          nrInsc = x.InscricaoLotacao,
                                                          codLotacao = x.LotacaoeSocial,
                                                          infoAgNocivo = x.GrauExposicaoAgNocivoeSocial == null ? null : new eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotInfoAgNocivo
                                                                                                                             {
                                                                                                                                 grauExp = x.GrauExposicaoAgNocivoeSocial.ConverterParaSByte()
                                                                                                                             },
                                                          infoSimples = x.IndicSubstContrSimples == null ? null : new eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotInfoSimples
                                                                                                                              {
                                                                                                                                  indSimples = x.IndicSubstContrSimples.ConverterParaSByte()
                                                                                                                              }
                                                      };
                                if (x.Rubricas.Count > 0)
                                {
                                    ideEstabLot.detVerbas = new List<eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotDetVerbas>();
                                    foreach (var y in x.Rubricas)
                                    {
                                        var detVerbas = new eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescDmDevIdeEstabLotDetVerbas
                                                            {
                                                                codRubr = y.RubricaeSocial,
                                                                ideTabRubr = y.IdentificacaoTabRubrica,
                                                                qtdRubrSpecified = y.QuantidadeRubrica.HasValue,
                                                                fatorRubrSpecified = y.FatorRubrica.HasValue,
                                                                vrUnitSpecified = y.ValorUnitarioRubrica.HasValue,
                                                                vrRubr = y.ValorTotalRubrica
                                                            };
                                        if (detVerbas.qtdRubrSpecified) detVerbas.qtdRubr = y.QuantidadeRubrica.Value;
                                        if (detVerbas.fatorRubrSpecified) detVerbas.fatorRubr = y.FatorRubrica.Value;
                                        if (detVerbas.vrUnitSpecified) detVerbas.vrUnit = y.ValorUnitarioRubrica.Value;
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
                    Termino.verbasResc.infoMV = new eSocialEvtTSVTerminoInfoTSVTerminoVerbasRescInfoMV
                                                    {
                                                        indMV = Evento.IndicadorContribPrev.ConverterParaSByte()
                                                    };
                    foreach (var item in Evento.RemuneracoesOutraEmpresa)
                    {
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
            return Termino;
        }

        #endregion

        #region Implementação

        public override EventoDeTrabalhadorSemVinculoTermino ObterPorId(string EventoeSocial)
        {
            var x = base.ObterPorId(EventoeSocial);
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var Registro = ServicoDeDados.ExecutarConsulta(Operacoes.OperacoesDeTrabalhadorSemVinculoTermino.Consulta).Rows[0];
            x.NrReciboeSocialRetificacao = Registro.Campo<string>("NrReciboeSocialRetificacao");
            x.CPF = Registro.Campo<string>("CPF");
            x.PIS = Registro.Campo<string>("PIS");
            x.CategoriaTrabalhador = Registro.Campo<string>("CategoriaTrabalhador");
            x.DataDesligamento = Registro.Campo<DateTime>("DataDesligamento");
            x.CausaRescisaoDiretoreSocial = Registro.Campo<string>("CausaRescisaoDiretoreSocial");
            x.IndicadorContribPrev = Registro.Campo<string>("IndicadorContribPrev");
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var RegistrosRecibos = ServicoDeDados.ExecutarConsulta(Operacoes.OperacoesDeTrabalhadorSemVinculoTermino.ConsultaVerbaRescisoria).Rows;
            if (RegistrosRecibos != null && RegistrosRecibos.Count > 0)
            {
                foreach (DataRow item in RegistrosRecibos)
                {
                    var VerbaRescisoria = new EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoria
                                              {
                                                  IdentificadorRecibo = item.Campo<string>("IdentificadorRecibo")
                                              };
                    ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                    ServicoDeDados.AdicionarParametro("NroOrdemRecibo", item.Campo<int>("NroOrdemRecibo"));
                    var RegistrosEstabelecimentos = ServicoDeDados.ExecutarConsulta(Operacoes.OperacoesDeTrabalhadorSemVinculoTermino.ConsultaVerbaRescisoriaEstabelecimento).Rows;
                    if (RegistrosEstabelecimentos != null && RegistrosEstabelecimentos.Count > 0)
                    {
                        foreach (DataRow y in RegistrosEstabelecimentos)
                        {
                            var VerbaRescisoriaEsbelecimento = new EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoriaEstabelecimento
                                                                   {
                                                                       TipoInscricaoLotacao = y.Campo<string>("TipoInscricaoLotacao"),
                                                                       InscricaoLotacao = y.Campo<string>("InscricaoLotacao"),
                                                                       LotacaoeSocial = y.Campo<string>("LotacaoeSocial"),
                                                                       GrauExposicaoAgNocivoeSocial = y.Campo<string>("GrauExposicaoAgNocivoeSocial"),
                                                                       IndicSubstContrSimples = y.Campo<string>("IndicSubstContrSimples")
                                                                   };
                            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
                            ServicoDeDados.AdicionarParametro("NroOrdemRecibo", y.Campo<int>("NroOrdemRecibo"));
                            ServicoDeDados.AdicionarParametro("NroOrdemLotacao", y.Campo<int>("NroOrdemLotacao"));
                            var RegistrosRubricas = ServicoDeDados.ExecutarConsulta(Operacoes.OperacoesDeTrabalhadorSemVinculoTermino.ConsultaVerbaRescisoriaEstabelecimentoRubrica).Rows;
                            if (RegistrosRubricas != null && RegistrosRubricas.Count > 0)
                            {
                                foreach (DataRow z in RegistrosRubricas)
                                {
                                    var Detalhe = new EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoriaEstabelecimentoRubrica
                                                      {
                                                          RubricaeSocial = z.Campo<string>("RubricaeSocial"),
                                                          IdentificacaoTabRubrica = z.Campo<string>("IdentificacaoTabRubrica"),
                                                          QuantidadeRubrica = z.Campo<decimal?>("QuantidadeRubrica"),
                                                          FatorRubrica = z.Campo<decimal?>("FatorRubrica"),
                                                          ValorUnitarioRubrica = z.Campo<decimal?>("ValorUnitarioRubrica"),
                                                          ValorTotalRubrica = z.Campo<decimal>("ValorTotalRubrica")
                                                      };
                                    VerbaRescisoriaEsbelecimento.Rubricas.Add(Detalhe);
                                }
                            }
                            VerbaRescisoria.Estabelecimentos.Add(VerbaRescisoriaEsbelecimento);
                        }
                    }
                    x.VerbasRescisorias.Add(VerbaRescisoria);
                }
            }
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var RegistrosOutrasEmpresas = ServicoDeDados.ExecutarConsulta(Operacoes.OperacoesDeTrabalhadorSemVinculoTermino.ConsultaVerbaRescisoriaOutraEmpresa).Rows;
            if (RegistrosOutrasEmpresas != null && RegistrosOutrasEmpresas.Count > 0)
            {
                foreach (DataRow item in RegistrosOutrasEmpresas)
                {
                    x.RemuneracoesOutraEmpresa.Add(new EventoDeTrabalhadorSemVinculoTerminoOutraEmpresa
                                                       {
                                                           TipoInscrEmpregador = item.Campo<string>("TipoInscrEmpregador"),
                                                           InscricaoEmpregador = item.Campo<string>("InscricaoEmpregador"),
                                                           CategoriaTrabalhador = item.Campo<string>("CategoriaTrabalhador"),
                                                           ValoreSocial = item.Campo<decimal>("ValoreSocial")
                                                       });
                }
            }
            return x;
        }

        public override void Editar(EventoDeTrabalhadorSemVinculoTermino Evento)
        {
            base.Editar(Evento);
            EditarCamposBase(Evento, Operacoes.OperacoesDeTrabalhadorSemVinculoTermino.Tabela);
        }

        public override EventoDoeSocialDeTrabalhadorSemVinculoTermino MapearEventoParaEventoDoeSocial(EventoDeTrabalhadorSemVinculoTermino Evento)
        {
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
                                                                                          nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, (int)Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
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
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-2399 - Trabalhador Sem Vínculo de Emprego/Estatutário - Término. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }
            return EventoDoeSocial;
        }

        #endregion
    }
}
