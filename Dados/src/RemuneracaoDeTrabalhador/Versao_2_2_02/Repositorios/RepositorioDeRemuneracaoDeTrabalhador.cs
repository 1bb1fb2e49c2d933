/*
 * Loads S-1200 remuneration events from the database and builds the object tree that is sent for
 * them. ObterPorId starts from the event the base repository returns and adds the worker fields
 * from RHeSocialEventos1200. It then fills Demonstrativos from two chains of child tables, the Apu
 * chain and the Ant chain. Each chain runs one query per parent row, and each level is linked to
 * the next by the NroOrdem columns of the parent row. MapearEventoParaEventoDoeSocial turns a
 * loaded event into an eSocialEvtRemun, and the private Mapear builds its dmDev part. Editar
 * passes the header table name to the shared base-field update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.Extensoes;
using Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Entidades;
using Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Repositorios;

namespace Dados.RemuneracaoDeTrabalhador.Versao_2_2_02.Repositorios
{
	/// <summary>
	/// Repository for the remuneration event. It overrides reading, editing and mapping from
	/// RepositorioDeEvento, which supplies ServicoDeDados, the configuration and the
	/// common-information service used below.
	/// </summary>
	public class RepositorioDeRemuneracaoDeTrabalhador : RepositorioDeEvento<EventoDeRemuneracaoDeTrabalhador, EventoDoeSocialDeRemuneracaoDeTrabalhador>, IRepositorioDeRemuneracaoDeTrabalhador
	{
		#region Metodos Privados

		/// <summary>
		/// Copies every demonstrativo of the event into one eSocialEvtRemunDmDev, keeping the
		/// source order. Each demonstrativo takes only one of two shapes: the Estabelecimentos tree
		/// (infoPerApur) or the Acordos tree (infoPerAnt). For example, a demonstrativo with 2
		/// estabelecimentos, each with 1 apuração of 3 rubricas, gives 2 infoPerApur entries, each
		/// holding 1 remunPerApur with 3 itensRemun.
		/// </summary>
		private List<eSocialEvtRemunDmDev> Mapear(EventoDeRemuneracaoDeTrabalhador Evento)
		{
			var demonstrativos = new List<eSocialEvtRemunDmDev>();
			foreach (var dm in Evento.Demonstrativos)
			{
				var demonstrativo = new eSocialEvtRemunDmDev
				{
					ideDmDev = dm.IdentificadorRecibo,
					codCateg = dm.CategoriaTrabalhador
				};
				// Estabelecimentos wins when it is non-empty, so any Acordos on the same
				// demonstrativo are ignored. When both collections are empty, the demonstrativo is
				// still added, with only ideDmDev and codCateg set. ObterPorId fills these two
				// collections from separate table chains, so a loaded demonstrativo has at most
				// one of them.
				if (dm.Estabelecimentos.Count > 0)
				{
					// Each list here and below is created only when its source has items. An empty
					// source leaves the property null, not an empty list.
					demonstrativo.infoPerApur = new List<eSocialEvtRemunDmDevIdeEstabLot>();
					foreach (var est in dm.Estabelecimentos)
					{
						var infoPerApur = new eSocialEvtRemunDmDevIdeEstabLot
						{
							tpInsc = est.TipoInscricaoLotacao.ConverterParaSByte(),
							nrInsc = est.InscricaoLotacao,
							codLotacao = est.LotacaoeSocial,
							qtdDiasAvSpecified = est.DiasTrabalhadosAvulso.HasValue
						};
						// The Specified flag comes from HasValue and the value is written only
						// when the flag is true. A null DiasTrabalhadosAvulso therefore leaves
						// qtdDiasAv at its default with the flag false.
						if (infoPerApur.qtdDiasAvSpecified)
							infoPerApur.qtdDiasAv = est.DiasTrabalhadosAvulso.Value.ConverterParaSByte();

						if (est.Apuracoes.Count > 0)
						{
							infoPerApur.remunPerApur = new List<eSocialEvtRemunDmDevIdeEstabLotRemunPerApur>();
							foreach (var apu in est.Apuracoes)
							{
								// indSimples is gated by a null check on IndicSubstContrSimples.
								// infoAgNocivo is built only when GrauExposicaoAgNocivoeSocial is
								// not null, otherwise it stays null.
								var remunper = new eSocialEvtRemunDmDevIdeEstabLotRemunPerApur
								{
									matricula = apu.MatriculaeSocial,
									indSimplesSpecified = apu.IndicSubstContrSimples != null,
									infoAgNocivo = apu.GrauExposicaoAgNocivoeSocial == null ? null
										: new eSocialEvtRemunDmDevIdeEstabLotRemunPerApurInfoAgNocivo
										{
											grauExp = apu.GrauExposicaoAgNocivoeSocial.ConverterParaSByte()
										}
								};
								if (remunper.indSimplesSpecified)
									remunper.indSimples = apu.IndicSubstContrSimples.ConverterParaSByte();

								// Each rubrica becomes one TItemRemuneracao. vrRubr is always
								// copied, while quantity, factor and unit value are copied only
								// when present, each with its own Specified flag.
								if (apu.Rubricas.Count > 0)
								{
									remunper.itensRemun = new List<TItemRemuneracao>();
									foreach (var rub in apu.Rubricas)
									{
										var item = new TItemRemuneracao
										{
											codRubr = rub.RubricaeSocial,
											ideTabRubr = rub.IdentificacaoTabRubrica,
											qtdRubrSpecified = rub.QuantidadeRubrica.HasValue,
											fatorRubrSpecified = rub.FatorRubrica.HasValue,
											vrUnitSpecified = rub.ValorUnitarioRubrica.HasValue,
											vrRubr = rub.ValorTotalRubrica
										};
										if (item.qtdRubrSpecified) item.qtdRubr = rub.QuantidadeRubrica.Value;
										if (item.fatorRubrSpecified) item.fatorRubr = rub.FatorRubrica.Value;
										if (item.vrUnitSpecified) item.vrUnit = rub.ValorUnitarioRubrica.Value;

										remunper.itensRemun.Add(item);
									}
								}
								infoPerApur.remunPerApur.Add(remunper);
							}
						}
						demonstrativo.infoPerApur.Add(infoPerApur);
					}
				}
				else if (dm.Acordos.Count > 0)
				{
					// The Acordos branch nests acordo, then período, then estabelecimento, then
					// apuração, then rubrica. It mirrors the Ant table chain read by ObterPorId.
					demonstrativo.infoPerAnt = new List<eSocialEvtRemunDmDevIdeADC>();
					foreach (var acd in dm.Acordos)
					{
						var infoPerAnt = new eSocialEvtRemunDmDevIdeADC
						{
							dtAcConv = acd.DataAcordo,
							tpAcConv = acd.TipoAcordo,
							dtEfAcConvSpecified = acd.DataEfetivaAcordo.HasValue,
							dsc = acd.DescricaoAcordo
						};
						// dtEfAcConv is written only when DataEfetivaAcordo has a value. dtAcConv,
						// tpAcConv and dsc are copied as they are.
						if (infoPerAnt.dtEfAcConvSpecified)
							infoPerAnt.dtEfAcConv = acd.DataEfetivaAcordo.Value;

						if (acd.Periodos.Count > 0)
						{
							infoPerAnt.idePeriodo = new List<eSocialEvtRemunDmDevIdeADCIdePeriodo>();
							foreach (var per in acd.Periodos)
							{
								// perRef is the text that FormatoAnoMes produces from the period
								// date.
								var idePeriodo = new eSocialEvtRemunDmDevIdeADCIdePeriodo
								{
									perRef = per.PeriodoReferenciaeSocial.FormatoAnoMes()
								};
								if (per.Estabelecimentos.Count > 0)
								{
									idePeriodo.ideEstabLot = new List<eSocialEvtRemunDmDevIdeADCIdePeriodoIdeEstabLot>();
									foreach (var est in per.Estabelecimentos)
									{
										var estabelecimento = new eSocialEvtRemunDmDevIdeADCIdePeriodoIdeEstabLot
										{
											tpInsc = est.TipoInscricaoLotacao.ConverterParaSByte(),
											nrInsc = est.InscricaoLotacao,
											codLotacao = est.LotacaoeSocial
										};
										// Only tpInsc, nrInsc and codLotacao are set here. This
										// branch has no counterpart to the qtdDiasAv handling
										// above.
										if (est.Anteriores.Count > 0)
										{
											estabelecimento.remunPerAnt = new List<eSocialEvtRemunDmDevIdeADCIdePeriodoIdeEstabLotRemunPerAnt>();
											foreach (var apu in est.Anteriores)
											{
												// Same rules as the remunPerApur entries: indSimples
												// only when the indicator is not null, infoAgNocivo
												// only when an exposure grade is present.
												var remunper = new eSocialEvtRemunDmDevIdeADCIdePeriodoIdeEstabLotRemunPerAnt
												{
													matricula = apu.MatriculaeSocial,
													indSimplesSpecified = apu.IndicSubstContrSimples != null,
													infoAgNocivo = apu.GrauExposicaoAgNocivoeSocial == null ? null
														: new eSocialEvtRemunDmDevIdeADCIdePeriodoIdeEstabLotRemunPerAntInfoAgNocivo
														{
															grauExp = apu.GrauExposicaoAgNocivoeSocial.ConverterParaSByte()
														}
												};
												if (remunper.indSimplesSpecified)
													remunper.indSimples = apu.IndicSubstContrSimples.ConverterParaSByte();

												if (apu.Rubricas.Count > 0)
												{
													// Rubrica mapping identical to the Estabelecimentos
													// branch. A change to one should be matched in the
													// other.
													remunper.itensRemun = new List<TItemRemuneracao>();
													foreach (var rub in apu.Rubricas)
													{
														var item = new TItemRemuneracao
														{
															codRubr = rub.RubricaeSocial,
															ideTabRubr = rub.IdentificacaoTabRubrica,
															qtdRubrSpecified = rub.QuantidadeRubrica.HasValue,
															fatorRubrSpecified = rub.FatorRubrica.HasValue,
															vrUnitSpecified = rub.ValorUnitarioRubrica.HasValue,
															vrRubr = rub.ValorTotalRubrica
														};
														if (item.qtdRubrSpecified) item.qtdRubr = rub.QuantidadeRubrica.Value;
														if (item.fatorRubrSpecified) item.fatorRubr = rub.FatorRubrica.Value;
														if (item.vrUnitSpecified) item.vrUnit = rub.ValorUnitarioRubrica.Value;

														remunper.itensRemun.Add(item);
													}
												}
												estabelecimento.remunPerAnt.Add(remunper);
											}
										}
										idePeriodo.ideEstabLot.Add(estabelecimento);
									}
								}
								infoPerAnt.idePeriodo.Add(idePeriodo);
							}
						}
						demonstrativo.infoPerAnt.Add(infoPerAnt);
					}
				}
				// Every demonstrativo is added, even one whose two collections were both empty.
				demonstrativos.Add(demonstrativo);
			}
			return demonstrativos;
		}

		#endregion

		#region Metodos publicos

		/// <summary>
		/// Rebuilds a full event from its EventoeSocial key. It runs one main query, then two
		/// chains of nested queries, with one query per row at every level. Apu demonstrativos are
		/// added first and Ant demonstrativos after them.
		/// </summary>
		public override EventoDeRemuneracaoDeTrabalhador ObterPorId(string EventoeSocial)
		{
			// The object returned by the base class is the one filled below. The base class
			// supplies its common fields.
			var evento = base.ObterPorId(EventoeSocial);
			var queryEvento = 
			@"
            Select
                NrReciboeSocialRetificacao,
                CPF,
                PIS,
                IndicadorContribPrev,
                NomeTrabalhador,
                Nascimento,
                CBOeSocial,
                NaturezaAtividade                 
            From
                RHeSocialEventos1200
            Where
                EventoeSocial = :EventoeSocial
        ";
			ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
			// Reads only the first row of the result. If no row matches the key, the Rows[0]
			// indexer throws and nothing after it runs.
			var rowEventoRemun = ServicoDeDados.ExecutarConsulta(queryEvento).Rows[0];
			evento.NrReciboeSocialRetificacao = rowEventoRemun.Campo<string>("NrReciboeSocialRetificacao");
			evento.CPF = rowEventoRemun.Campo<string>("CPF");
			evento.PIS = rowEventoRemun.Campo<string>("PIS");
			evento.IndicadorContribPrev = rowEventoRemun.Campo<string>("IndicadorContribPrev");
			evento.NomeTrabalhador = rowEventoRemun.Campo<string>("NomeTrabalhador");
			// Nascimento and CBOeSocial are read as nullable, so a missing value stays null here.
			// MapearEventoParaEventoDoeSocial later casts Nascimento without a null check when
			// NomeTrabalhador is filled.
			evento.Nascimento = rowEventoRemun.Campo<DateTime?>("Nascimento");
			evento.CBOeSocial = rowEventoRemun.Campo<int?>("CBOeSocial");
			evento.NaturezaAtividade = rowEventoRemun.Campo<string>("NaturezaAtividade");

			// The key parameter is added again before each query. Every query below follows this
			// pattern and adds all of its parameters just before it runs.
			ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
			var queryOutrasEmpresas =
			@"
            Select
                TipoInscrEmpregador,
                InscricaoEmpregador,
                CategoriaTrabalhador,
                ValoreSocial
            From
                RHeSocialEventos1200OutrosEmpr
            Where
                EventoeSocial = :EventoeSocial
        ";
			var rowsTabela = ServicoDeDados.ExecutarConsulta(queryOutrasEmpresas).Rows;
			if (rowsTabela != null)
			{
				if (rowsTabela.Count > 0)
				{
					foreach (DataRow row in rowsTabela)
					{
						// Each row becomes one OutraEmpresa entry. These entries reach the output
						// only when IndicadorContribPrev is not null, because
						// MapearEventoParaEventoDoeSocial attaches them under infoMV.
						evento.OutrasEmpresas.Add(new EventoDeRemuneracaoDeTrabalhadorOutraEmpresa
						{
							CategoriaTrabalhador = row.Campo<string>("CategoriaTrabalhador"),
							InscricaoEmpregador = row.Campo<string>("InscricaoEmpregador"),
							TipoInscrEmpregador = row.Campo<string>("TipoInscrEmpregador"),
							ValoreSocial = row.Campo<decimal>("ValoreSocial")
						});
					}
				}
			}
			ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
			var queryApuRec =
			@"
            Select
                IdentificadorRecibo,
                CategoriaTrabalhador,
                NroOrdemRecibo
            From
                RHeSocialEventos1200ApuRec
            Where
                EventoeSocial = :EventoeSocial
        ";
			// rowsTabela is reused for the Apu demonstrativo rows. NroOrdemRecibo from each row is
			// the link to its estabelecimentos.
			rowsTabela = ServicoDeDados.ExecutarConsulta(queryApuRec).Rows;
			if (rowsTabela != null)
			{
				if (rowsTabela.Count > 0)
				{
					foreach (DataRow row in rowsTabela)
					{
						// This demonstrativo receives only Estabelecimentos, which makes Mapear
						// take its infoPerApur branch for it.
						var apuRec = new EventoDeRemuneracaoDeTrabalhadorDemonstrativo
						{
							IdentificadorRecibo = row.Campo<string>("IdentificadorRecibo"),
							CategoriaTrabalhador = row.Campo<string>("CategoriaTrabalhador")
						};
						ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
						// The child query is filtered by the event key and by this row's
						// NroOrdemRecibo. For example, recibo 2 of event X reads only the ApuLot
						// rows with EventoeSocial X and NroOrdemRecibo 2.
						ServicoDeDados.AdicionarParametro("NroOrdemRecibo", row.Campo<int>("NroOrdemRecibo"));
						var queryApuLot =
						@"
            Select
                TipoInscricaoLotacao,
                InscricaoLotacao,
                LotacaoeSocial,
                DiasTrabalhadosAvulso,
                NroOrdemRecibo,
                NroOrdemLotacao
            From
                RHeSocialEventos1200ApuLot
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo
        ";
						var rowsApuLot = ServicoDeDados.ExecutarConsulta(queryApuLot).Rows;
						if (rowsApuLot != null)
						{
							if (rowsApuLot.Count > 0)
							{
								foreach (DataRow apulot in rowsApuLot)
								{
									// DiasTrabalhadosAvulso is read as nullable. A null value here
									// makes Mapear leave qtdDiasAvSpecified false.
									var apu = new EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimento
									{
										DiasTrabalhadosAvulso = apulot.Campo<int?>("DiasTrabalhadosAvulso"),
										InscricaoLotacao = apulot.Campo<string>("InscricaoLotacao"),
										LotacaoeSocial = apulot.Campo<string>("LotacaoeSocial"),
										TipoInscricaoLotacao = apulot.Campo<string>("TipoInscricaoLotacao")
									};

									// The apuração query is keyed by the estabelecimento row's own
									// NroOrdemRecibo and NroOrdemLotacao. Each level narrows the
									// key by one more column.
									ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
									ServicoDeDados.AdicionarParametro("NroOrdemRecibo", apulot.Campo<int>("NroOrdemRecibo"));
									ServicoDeDados.AdicionarParametro("NroOrdemLotacao", apulot.Campo<int>("NroOrdemLotacao"));
									var queryApuRem =
									@"
            Select
                MatriculaeSocial,
                IndicSubstContrSimples,
                GrauExposicaoAgNocivoeSocial,
                NroOrdemRecibo,
                NroOrdemLotacao,
                NroOrdemRemuneracao
            From
                RHeSocialEventos1200ApuRem
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemLotacao = :NroOrdemLotacao
        ";
									var rowsApuRem = ServicoDeDados.ExecutarConsulta(queryApuRem).Rows;
									if (rowsApuRem != null)
									{
										if (rowsApuRem.Count > 0)
										{
											foreach (DataRow apuRem in rowsApuRem)
											{
												// IndicSubstContrSimples and
												// GrauExposicaoAgNocivoeSocial stay null when empty
												// in the database. Mapear then omits indSimples and
												// infoAgNocivo.
												var remun = new EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimentoApuracao
												{
													MatriculaeSocial = apuRem.Campo<string>("MatriculaeSocial"),
													IndicSubstContrSimples = apuRem.Campo<string>("IndicSubstContrSimples"),
													GrauExposicaoAgNocivoeSocial = apuRem.Campo<string>("GrauExposicaoAgNocivoeSocial")
												};
												// The rubrica query uses the full four-column key:
												// event, recibo, lotação and remuneração.
												ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
												ServicoDeDados.AdicionarParametro("NroOrdemRecibo", apuRem.Campo<int>("NroOrdemRecibo"));
												ServicoDeDados.AdicionarParametro("NroOrdemLotacao", apuRem.Campo<int>("NroOrdemLotacao"));
												ServicoDeDados.AdicionarParametro("NroOrdemRemuneracao", apuRem.Campo<int>("NroOrdemRemuneracao"));
												var queryApuRub =
												@"
            Select
                RubricaeSocial,
                IdentificacaoTabRubrica,
                QuantidadeRubrica,
                FatorRubrica,
                ValorUnitarioRubrica,
                ValorTotalRubrica
            From
                RHeSocialEventos1200ApuRub
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemLotacao = :NroOrdemLotacao And
                NroOrdemRemuneracao = :NroOrdemRemuneracao
        ";
												var rowsApuRub = ServicoDeDados.ExecutarConsulta(queryApuRub).Rows;
												if (rowsApuRub != null)
												{
													if (rowsApuRub.Count > 0)
													{
														foreach (DataRow apuRub in rowsApuRub)
														{
															// QuantidadeRubrica, FatorRubrica and
															// ValorUnitarioRubrica are nullable and become the
															// Specified flags in Mapear. ValorTotalRubrica is
															// read as a non-nullable decimal.
															remun.Rubricas.Add(new EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimentoApuracaoRubrica
															{
																RubricaeSocial = apuRub.Campo<string>("RubricaeSocial"),
																IdentificacaoTabRubrica = apuRub.Campo<string>("IdentificacaoTabRubrica"),
																QuantidadeRubrica = apuRub.Campo<decimal?>("QuantidadeRubrica"),
																FatorRubrica = apuRub.Campo<decimal?>("FatorRubrica"),
																ValorUnitarioRubrica = apuRub.Campo<decimal?>("ValorUnitarioRubrica"),
																ValorTotalRubrica = apuRub.Campo<decimal>("ValorTotalRubrica")
															});
														}
													}
												}
												// Children are attached only after their own lists
												// are filled, so each parent is added complete. An
												// empty child query still adds the parent, just with
												// an empty list.
												apu.Apuracoes.Add(remun);
											}
										}
									}
									apuRec.Estabelecimentos.Add(apu);
								}
							}
						}
						// Apu demonstrativos are appended before any Ant demonstrativo, so
						// Demonstrativos holds the Apu entries first.
						evento.Demonstrativos.Add(apuRec);
					}
				}
			}
			ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
			var queryAntRec =
			@"
            Select
                IdentificadorRecibo,
                CategoriaTrabalhador,
                NroOrdemRecibo
            From
                RHeSocialEventos1200AntRec
            Where
                EventoeSocial = :EventoeSocial
        ";
			// The Ant chain starts here. It has six levels: recibo, acordo, período, lotação,
			// remuneração and rubrica.
			rowsTabela = ServicoDeDados.ExecutarConsulta(queryAntRec).Rows;
			if (rowsTabela != null)
			{
				if (rowsTabela.Count > 0)
				{
					foreach (DataRow row in rowsTabela)
					{
						// Uses the same demonstrativo type as the Apu chain but fills only
						// Acordos, which makes Mapear take its infoPerAnt branch.
						var apuRec = new EventoDeRemuneracaoDeTrabalhadorDemonstrativo
						{
							IdentificadorRecibo = row.Campo<string>("IdentificadorRecibo"),
							CategoriaTrabalhador = row.Campo<string>("CategoriaTrabalhador")
						};
						ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
						ServicoDeDados.AdicionarParametro("NroOrdemRecibo", row.Campo<int>("NroOrdemRecibo"));
						var queryAntAco =
						@"
            Select
                DataAcordo,
                TipoAcordo,
                DataEfetivaAcordo,
                DescricaoAcordo,
                NroOrdemRecibo,
                NroOrdemAcordo
            From
                RHeSocialEventos1200AntAco
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo
        ";
						var rowsAntAco = ServicoDeDados.ExecutarConsulta(queryAntAco).Rows;
						if (rowsAntAco != null)
						{
							if (rowsAntAco.Count > 0)
							{
								foreach (DataRow antaco in rowsAntAco)
								{
									// DataAcordo is read as a non-nullable DateTime and
									// DataEfetivaAcordo as nullable. Only the nullable one can be
									// left out when mapped.
									var apu = new EventoDeRemuneracaoDeTrabalhadorAcordo
									{
										DataAcordo = antaco.Campo<DateTime>("DataAcordo"),
										DataEfetivaAcordo = antaco.Campo<DateTime?>("DataEfetivaAcordo"),
										DescricaoAcordo = antaco.Campo<string>("DescricaoAcordo"),
										TipoAcordo = antaco.Campo<string>("TipoAcordo")
									};

									ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
									ServicoDeDados.AdicionarParametro("NroOrdemRecibo", antaco.Campo<int>("NroOrdemRecibo"));
									// Periods are filtered by recibo and acordo, both taken from
									// the acordo row itself.
									ServicoDeDados.AdicionarParametro("NroOrdemAcordo", antaco.Campo<int>("NroOrdemAcordo"));
									var queryAntPer =
									@"
            Select
                PeriodoReferenciaeSocial,
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo
            From
                RHeSocialEventos1200AntPer
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo
        ";
									var rowsAntPer = ServicoDeDados.ExecutarConsulta(queryAntPer).Rows;
									if (rowsAntPer != null)
									{
										if (rowsAntPer.Count > 0)
										{
											foreach (DataRow antper in rowsAntPer)
											{
												// PeriodoReferenciaeSocial is read as a DateTime and
												// is formatted only later, in Mapear.
												var antEst = new EventoDeRemuneracaoDeTrabalhadorAcordoPeriodo
												{
													PeriodoReferenciaeSocial = antper.Campo<DateTime>("PeriodoReferenciaeSocial")
												};

												// Lotação rows need the three-column key of their
												// período plus the event key.
												ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
												ServicoDeDados.AdicionarParametro("NroOrdemRecibo", antper.Campo<int>("NroOrdemRecibo"));
												ServicoDeDados.AdicionarParametro("NroOrdemAcordo", antper.Campo<int>("NroOrdemAcordo"));
												ServicoDeDados.AdicionarParametro("NroOrdemPeriodo", antper.Campo<int>("NroOrdemPeriodo"));
												var queryAntLot =
												@"
            Select
                TipoInscricaoLotacao,
                InscricaoLotacao,
                LotacaoeSocial,
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo,
                NroOrdemLotacao
            From
                RHeSocialEventos1200AntLot
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo And
                NroOrdemPeriodo = :NroOrdemPeriodo
        ";
												var rowsAntLot = ServicoDeDados.ExecutarConsulta(queryAntLot).Rows;
												if (rowsAntLot != null)
												{
													if (rowsAntLot.Count > 0)
													{
														foreach (DataRow antlot in rowsAntLot)
														{
															// Unlike the Apu estabelecimentos, these rows carry
															// no DiasTrabalhadosAvulso.
															var antE = new EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimento
															{
																InscricaoLotacao = antlot.Campo<string>("InscricaoLotacao"),
																LotacaoeSocial = antlot.Campo<string>("LotacaoeSocial"),
																TipoInscricaoLotacao = antlot.Campo<string>("TipoInscricaoLotacao")
															};

															// The remuneração query adds NroOrdemLotacao to the
															// key, for five columns in total.
															ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
															ServicoDeDados.AdicionarParametro("NroOrdemRecibo", antlot.Campo<int>("NroOrdemRecibo"));
															ServicoDeDados.AdicionarParametro("NroOrdemAcordo", antlot.Campo<int>("NroOrdemAcordo"));
															ServicoDeDados.AdicionarParametro("NroOrdemPeriodo", antlot.Campo<int>("NroOrdemPeriodo"));
															ServicoDeDados.AdicionarParametro("NroOrdemLotacao", antlot.Campo<int>("NroOrdemLotacao"));
															var queryAntRem =
															@"
            Select
                MatriculaeSocial,
                IndicSubstContrSimples,
                GrauExposicaoAgNocivoeSocial,
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo,
                NroOrdemLotacao,
                NroOrdemRemuneracao
            From
                RHeSocialEventos1200AntRem
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo And
                NroOrdemPeriodo = :NroOrdemPeriodo And
                NroOrdemLotacao = :NroOrdemLotacao
        ";
															var rowsAntRem = ServicoDeDados.ExecutarConsulta(queryAntRem).Rows;
															if (rowsAntRem != null)
															{
																if (rowsAntRem.Count > 0)
																{
																	foreach (DataRow antRem in rowsAntRem)
																	{
																		// Anteriores on the estabelecimento holds these
																		// apurações. Mapear reads them into remunPerAnt.
																		var ant = new EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimentoApuracao
																		{
																			MatriculaeSocial = antRem.Campo<string>("MatriculaeSocial"),
																			IndicSubstContrSimples = antRem.Campo<string>("IndicSubstContrSimples"),
																			GrauExposicaoAgNocivoeSocial = antRem.Campo<string>("GrauExposicaoAgNocivoeSocial")
																		};
																		// The rubrica query uses the deepest key, with all
																		// six columns.
																		ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
																		ServicoDeDados.AdicionarParametro("NroOrdemRecibo", antRem.Campo<int>("NroOrdemRecibo"));
																		ServicoDeDados.AdicionarParametro("NroOrdemAcordo", antRem.Campo<int>("NroOrdemAcordo"));
																		ServicoDeDados.AdicionarParametro("NroOrdemPeriodo", antRem.Campo<int>("NroOrdemPeriodo"));
																		ServicoDeDados.AdicionarParametro("NroOrdemLotacao", antRem.Campo<int>("NroOrdemLotacao"));
																		ServicoDeDados.AdicionarParametro("NroOrdemRemuneracao", antRem.Campo<int>("NroOrdemRemuneracao"));
																		var queryAntRub =
																		@"
            Select
                RubricaeSocial,
                IdentificacaoTabRubrica,
                QuantidadeRubrica,
                FatorRubrica,
                ValorUnitarioRubrica,
                ValorTotalRubrica
            From
                RHeSocialEventos1200AntRub
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo And
                NroOrdemPeriodo = :NroOrdemPeriodo And
                NroOrdemLotacao = :NroOrdemLotacao And
                NroOrdemRemuneracao = :NroOrdemRemuneracao
        ";
																		var rowsAntRub = ServicoDeDados.ExecutarConsulta(queryAntRub).Rows;
																		if (rowsAntRub != null)
																		{
																			if (rowsAntRub.Count > 0)
																			{
																				foreach (DataRow antRub in rowsAntRub)
																				{
																					// Same columns as the Apu rubricas, with the same
																					// nullable and non-nullable split.
																					ant.Rubricas.Add(new EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimentoApuracaoRubrica
																					{
																						RubricaeSocial = antRub.Campo<string>("RubricaeSocial"),
																						IdentificacaoTabRubrica = antRub.Campo<string>("IdentificacaoTabRubrica"),
																						FatorRubrica = antRub.Campo<decimal?>("FatorRubrica"),
																						QuantidadeRubrica = antRub.Campo<decimal?>("QuantidadeRubrica"),
																						ValorUnitarioRubrica = antRub.Campo<decimal?>("ValorUnitarioRubrica"),
																						ValorTotalRubrica = antRub.Campo<decimal>("ValorTotalRubrica")
																					});
																				}
																			}
																		}
																		antE.Anteriores.Add(ant);
																	}
																}
															}
															antEst.Estabelecimentos.Add(antE);
														}
													}
												}
												apu.Periodos.Add(antEst);
											}
										}
									}
									apuRec.Acordos.Add(apu);
								}
							}
						}
						// Ant demonstrativos come after all Apu demonstrativos in the list.
						evento.Demonstrativos.Add(apuRec);
					}
				}
			}
			// The returned event has every demonstrativo fully nested. An event with no child rows
			// still comes back, with empty lists.
			return evento;
		}

		/// <summary>
		/// Runs the base edit first, then updates the shared fields in the header table
		/// RHeSocialEventos1200.
		/// </summary>
		public override void Editar(EventoDeRemuneracaoDeTrabalhador Evento)
		{
			base.Editar(Evento);
			EditarCamposBase(Evento, "RHeSocialEventos1200");
		}

		/// <summary>
		/// Builds the output event. The header, employer and worker identification are built
		/// outside the try block, so errors from them are not wrapped. Everything after that,
		/// including Mapear, is inside the try.
		/// </summary>
		public override EventoDoeSocialDeRemuneracaoDeTrabalhador MapearEventoParaEventoDoeSocial(EventoDeRemuneracaoDeTrabalhador Evento)
		{
			// Id is the EventoeSocial key. tpAmb comes from the user settings and procEmi from the
			// app settings. verProc and the employer inscription come from the common-information
			// service.
			var eventoDoeSocial = new EventoDoeSocialDeRemuneracaoDeTrabalhador
			{
				evtRemun = new eSocialEvtRemun
				{
					Id = Evento.EventoeSocial,
					ideEvento = new eSocialEvtRemunIdeEvento
					{
						tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
						procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
						verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor(),
						indRetif = Evento.TipoOperacaoeSocial.ObterIndicativoDeOriginalOuRetificacao(),
						nrRecibo = String.IsNullOrEmpty(Evento.NrReciboeSocialRetificacao) ? null : Evento.NrReciboeSocialRetificacao
					},
					ideEmpregador = new TEmpregador
					{
						tpInsc = Evento.TipoDeInscricaoDoEmpregador,
						nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
					},
					ideTrabalhador = new eSocialEvtRemunIdeTrabalhador
					{
						cpfTrab = Evento.CPF,
						nisTrab = Evento.PIS
					}
				}
			};
			try
			{
				// infoMV exists only when IndicadorContribPrev is not null.
				eventoDoeSocial.evtRemun.ideTrabalhador.infoMV = Evento.IndicadorContribPrev == null ? null : new eSocialEvtRemunIdeTrabalhadorInfoMV
				{
					indMV = Evento.IndicadorContribPrev.ConverterParaSByte()
				};
				// Other-employer entries are attached only under infoMV. When infoMV is null,
				// OutrasEmpresas is dropped even if it has items, and an empty OutrasEmpresas
				// leaves remunOutrEmpr null.
				if ((eventoDoeSocial.evtRemun.ideTrabalhador.infoMV != null) && (Evento.OutrasEmpresas.Count > 0))
				{
					eventoDoeSocial.evtRemun.ideTrabalhador.infoMV.remunOutrEmpr = new List<TRemunOutrasEmpresas>();
					foreach (var outra in Evento.OutrasEmpresas)
						eventoDoeSocial.evtRemun.ideTrabalhador.infoMV.remunOutrEmpr.Add(new TRemunOutrasEmpresas
						{
							tpInsc = outra.TipoInscrEmpregador.ConverterParaSByte(),
							nrInsc = outra.InscricaoEmpregador,
							codCateg = outra.CategoriaTrabalhador,
							vlrRemunOE = outra.ValoreSocial
						});
				}
				// infoComplem is built only when a name is present. Nascimento is then cast to
				// DateTime, so a null birth date throws and the catch below wraps it.
				if (!String.IsNullOrEmpty(Evento.NomeTrabalhador))
				{
					// codCBO is padded to six digits, for example 52 gives "000052"; a null
					// CBOeSocial gives null. qtdDiasTrabSpecified is always false. natAtividade is
					// set only when NaturezaAtividade is non-empty.
					eventoDoeSocial.evtRemun.ideTrabalhador.infoComplem = new eSocialEvtRemunIdeTrabalhadorInfoComplem
					{
						nmTrab = Evento.NomeTrabalhador,
						dtNascto = (DateTime)Evento.Nascimento,
						natAtividadeSpecified = !String.IsNullOrEmpty(Evento.NaturezaAtividade),
						codCBO = Evento.CBOeSocial?.ToString("000000"),
						qtdDiasTrabSpecified = false
					};
					if (eventoDoeSocial.evtRemun.ideTrabalhador.infoComplem.natAtividadeSpecified)
						eventoDoeSocial.evtRemun.ideTrabalhador.infoComplem.natAtividade = Evento.NaturezaAtividade.ConverterParaSByte();
				}
				// dmDev stays null when the event has no demonstrativos.
				if (Evento.Demonstrativos.Count > 0)
					eventoDoeSocial.evtRemun.dmDev = Mapear(Evento);
			}
			catch (Exception ex)
			{
				// Any failure in the block is rethrown as a new Exception with the original as its
				// inner exception. The message names the operation description and the
				// EventoeSocial key.
				throw new Exception("Erro ao mapear " + Evento.TipoOperacaoeSocial.ObterDescricao() + " do evento S-1200 - Remuneração de trabalhador vinculado ao Regime Geral de Previd. Social. EventoeSocial: " + Evento.EventoeSocial + ".", ex);
			}
			return eventoDoeSocial;
		}
		#endregion
	}
}
