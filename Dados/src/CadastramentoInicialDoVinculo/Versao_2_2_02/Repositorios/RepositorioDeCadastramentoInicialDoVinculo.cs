/*
 * Loads, saves and converts the initial worker-and-bond registration event that the error message
 * calls S-2100. ObterPorId first lets the base repository fill the common event fields, then reads
 * one row of the RHeSocialEventos2100 table and the matching rows of its dependent and schedule
 * tables into an EventoDeCadastramentoInicialDoVinculo. MapearEventoParaEventoDoeSocial turns such
 * an entity into the eSocial object graph: it builds the header itself, then delegates the worker
 * part to MapearTrabalhador and the bond part to MapearVinculo. Editar hands updates to the base
 * and to EditarCamposBase for the same table. The three public methods use members inherited from
 * the base class: ServicoDeDados, _configuracaoDaAplicacao and _servicoDeInformacoesComuns.
 */
namespace Dados.CadastramentoInicialDoVinculo.Versao_2_2_02.Repositorios {
    #region Referências

    using System;
    using System.Collections.Generic;
    using System.Data;
    using Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.Repositorios;
    using Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.Entidades;
    using Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial;
    using Dominio.Base.Extensoes;
    using Dados.Base.Extensoes;

    #endregion

    /// <summary>
    /// Repository for the S-2100 event. It specializes the generic event repository with the domain
    /// entity and its eSocial counterpart. It overrides reading, editing and mapping, and keeps the
    /// two private mapping helpers that split the conversion into the worker block and the bond
    /// block.
    /// </summary>
    public class RepositorioDeCadastramentoInicialDoVinculo : Dados.Repositorios.Eventos.RepositorioDeEvento<EventoDeCadastramentoInicialDoVinculo, EventoDoeSocialDeCadastramentoInicialDoVinculo>, IRepositorioDeCadastramentoInicialDoVinculo {
        #region Métodos Privados

        /// <summary>
        /// Builds the worker block of the event from the flat entity. Each optional group is
        /// created only when its deciding field has a value. Some groups are always created, even
        /// when all their values are empty: nascimento, endereco, infoDeficiencia and contato. The
        /// method calls .Value on some nullable properties, so it can throw
        /// InvalidOperationException. The caller wraps any exception it raises.
        /// </summary>
        private eSocialEvtCadInicialTrabalhador MapearTrabalhador(EventoDeCadastramentoInicialDoVinculo Evento) {
            // Identity fields are copied straight across. Only racaCor and estCiv go through
            // ConverterParaSByte. estCivSpecified comes from a null test on the source string,
            // while estCiv is converted whether or not that string is null. That way, when the
            // flag is false, whatever value the conversion produces is paired with an unset flag.
            var eSocialEvtCadInicialTrabalhador = new eSocialEvtCadInicialTrabalhador {
                                                                                           cpfTrab = Evento.CPF,
                                                                                           nisTrab = Evento.PIS,
                                                                                           nmTrab = Evento.NomeCompleto,
                                                                                           sexo = Evento.Sexo,
                                                                                           racaCor = Evento.RacaCoreSocial.ConverterParaSByte(),
                                                                                           estCivSpecified = Evento.EstadoCivileSocial != null,
                                                                                           estCiv = Evento.EstadoCivileSocial.ConverterParaSByte(),
                                                                                           grauInstr = Evento.GrauInstrucaoeSocial
                                                                                       };

            // The birth block is always created. paisNascto and paisNac are non-nullable ints
            // turned into text with plain ToString, with no padding, so 10 becomes "10". codMunic
            // instead goes through ConverterParaString because its source is an int?. The UF enum
            // is looked up by value, and ufSpecified records whether UFNascimento was present.
            eSocialEvtCadInicialTrabalhador.nascimento = new eSocialEvtCadInicialTrabalhadorNascimento {
                                                                                                            dtNascto = Evento.Nascimento,
                                                                                                            codMunic = Evento.CodigoMunicipioIBGENascimento.ConverterParaString(),
                                                                                                            ufSpecified = Evento.UFNascimento != null,
                                                                                                            uf = Evento.UFNascimento.ObterEnumeradorPeloValor<eSocialEvtCadInicialTrabalhadorNascimentoUF>(),
                                                                                                            paisNascto = Evento.PaisNascimento.ToString(),
                                                                                                            paisNac = Evento.PaisNacionalidade.ToString(),
                                                                                                            nmMae = Evento.NomeMaeCompleto,
                                                                                                            nmPai = Evento.Pai
                                                                                                        };

            // The documents container exists only when at least one of the six document numbers is
            // non-null. The test is against null, not empty. So a record whose only document field
            // is "" still gets an empty documentos object, because every child below is guarded
            // with IsNullOrEmpty and ends up null.
            eSocialEvtCadInicialTrabalhador.documentos = Evento.NroCartTrab != null || Evento.RegIdCivilNr != null || Evento.Identidade != null || Evento.RegEstrangeiroNr != null || Evento.RegistroConselho != null || Evento.RegistroHabilitacao != null
                                                             ? new eSocialEvtCadInicialTrabalhadorDocumentos()
                                                             : null;

            // Every document below follows the same two steps. First the child is created with its
            // dtExpedSpecified flag taken from a null test on the source date. Then, only if the
            // child exists and the flag is true, the date is copied with GetValueOrDefault.
            if (eSocialEvtCadInicialTrabalhador.documentos != null) {
                // The work card block needs a non-empty number. Series and UF are copied without
                // checks, and the UF string is mapped to TCtpsUfCtps by its value. This card has
                // no expedition date, so no follow-up step comes after it.
                eSocialEvtCadInicialTrabalhador.documentos.CTPS = string.IsNullOrEmpty(Evento.NroCartTrab)
                                                                      ? null
                                                                      : new TCtps {
                                                                                      nrCtps = Evento.NroCartTrab,
                                                                                      serieCtps = Evento.SerieCartTrab,
                                                                                      ufCtps = Evento.UFCartTrab.ObterEnumeradorPeloValor<TCtpsUfCtps>()
                                                                                  };

                // The civil identity record is created only when RegIdCivilNr is non-empty. The
                // expedition date is not set here. Only the flag is set, and the date itself is
                // filled in by the next step.
                eSocialEvtCadInicialTrabalhador.documentos.RIC = string.IsNullOrEmpty(Evento.RegIdCivilNr)
                                                                     ? null
                                                                     : new TRic {
                                                                                    nrRic = Evento.RegIdCivilNr,
                                                                                    orgaoEmissor = Evento.RegIdCivilOE,
                                                                                    dtExpedSpecified = Evento.RegIdCivilDE != null
                                                                                };

                // Both conditions are needed. RIC is null when the number is empty, and reading
                // RIC.dtExpedSpecified on a null RIC would throw NullReferenceException. With a
                // number but a null RegIdCivilDE, the flag stays false and dtExped keeps its
                // default.
                if ((eSocialEvtCadInicialTrabalhador.documentos.RIC != null) && eSocialEvtCadInicialTrabalhador.documentos.RIC.dtExpedSpecified) {
                    eSocialEvtCadInicialTrabalhador.documentos.RIC.dtExped = Evento.RegIdCivilDE.GetValueOrDefault();
                }

                // The RG block uses Identidade, OrgaoEmissor and DataIdentidade, and follows the
                // same pattern as RIC: the block exists only for a non-empty number, and the date
                // is deferred to the guarded step.
                eSocialEvtCadInicialTrabalhador.documentos.RG = string.IsNullOrEmpty(Evento.Identidade)
                                                                    ? null
                                                                    : new TRg {
                                                                                  nrRg = Evento.Identidade,
                                                                                  orgaoEmissor = Evento.OrgaoEmissor,
                                                                                  dtExpedSpecified = Evento.DataIdentidade != null
                                                                              };

                // The date is copied only when the RG exists and DataIdentidade was non-null.
                // GetValueOrDefault is therefore always called on a value that has one.
                if ((eSocialEvtCadInicialTrabalhador.documentos.RG != null) && eSocialEvtCadInicialTrabalhador.documentos.RG.dtExpedSpecified) {
                    eSocialEvtCadInicialTrabalhador.documentos.RG.dtExped = Evento.DataIdentidade.GetValueOrDefault();
                }

                // The foreign registration block uses the RegEstrangeiro fields, following the
                // same number-then-date pattern as the documents above.
                eSocialEvtCadInicialTrabalhador.documentos.RNE = string.IsNullOrEmpty(Evento.RegEstrangeiroNr)
                                                                     ? null
                                                                     : new TRne {
                                                                                    nrRne = Evento.RegEstrangeiroNr,
                                                                                    orgaoEmissor = Evento.RegEstrangeiroOE,
                                                                                    dtExpedSpecified = Evento.RegEstrangeiroDE != null
                                                                                };

                // The guard mirrors the RG case. The date is copied only when RNE exists and
                // RegEstrangeiroDE was non-null.
                if ((eSocialEvtCadInicialTrabalhador.documentos.RNE != null) && eSocialEvtCadInicialTrabalhador.documentos.RNE.dtExpedSpecified) {
                    eSocialEvtCadInicialTrabalhador.documentos.RNE.dtExped = Evento.RegEstrangeiroDE.GetValueOrDefault();
                }

                // The professional council block takes its number from RegistroConselho and its
                // issuer from ConselhoClasse. dtValidSpecified is always false here and no
                // validity date is ever assigned, so only the expedition date can be flagged.
                eSocialEvtCadInicialTrabalhador.documentos.OC = string.IsNullOrEmpty(Evento.RegistroConselho) ? null : new TOc { nrOc = Evento.RegistroConselho, orgaoEmissor = Evento.ConselhoClasse, dtExpedSpecified = Evento.DataRegistro != null, dtValidSpecified = false };

                // DataRegistro feeds the council expedition date. It is copied only when the block
                // exists and that date is present.
                if ((eSocialEvtCadInicialTrabalhador.documentos.OC != null) && eSocialEvtCadInicialTrabalhador.documentos.OC.dtExpedSpecified) {
                    eSocialEvtCadInicialTrabalhador.documentos.OC.dtExped = Evento.DataRegistro.GetValueOrDefault();
                }

                // The driving licence block is created for a non-empty RegistroHabilitacao.
                // dtValid reads ValidadeHabilitacao.Value directly. A licence number with a null
                // validity date therefore throws InvalidOperationException, and
                // MapearEventoParaEventoDoeSocial wraps that exception. dtPriHabSpecified is
                // always false, so no first-licence date is flagged.
                eSocialEvtCadInicialTrabalhador.documentos.CNH = string.IsNullOrEmpty(Evento.RegistroHabilitacao)
                                                                     ? null
                                                                     : new TCnh {
                                                                                    nrRegCnh = Evento.RegistroHabilitacao,
                                                                                    dtExpedSpecified = Evento.ExpedicaoHabilitacao != null,
                                                                                    ufCnh = Evento.UFHabilitacao.ObterEnumeradorPeloValor<TCnhUfCnh>(),
                                                                                    dtValid = Evento.ValidadeHabilitacao.Value,
                                                                                    dtPriHabSpecified = false,
                                                                                    categoriaCnh = Evento.CategoriaHabilitacao
                                                                                };

                // The expedition date, unlike validity, is optional. It is copied only when
                // ExpedicaoHabilitacao had a value.
                if ((eSocialEvtCadInicialTrabalhador.documentos.CNH != null) && eSocialEvtCadInicialTrabalhador.documentos.CNH.dtExpedSpecified) {
                    eSocialEvtCadInicialTrabalhador.documentos.CNH.dtExped = Evento.ExpedicaoHabilitacao.GetValueOrDefault();
                }
            }

            // The address container is always created. Its single Item holds either a foreign or a
            // domestic address object, never both.
            eSocialEvtCadInicialTrabalhador.endereco = new eSocialEvtCadInicialTrabalhadorEndereco();

            // A non-null PaisResidencia other than 105 selects the foreign layout. Null or exactly
            // 105 falls to the else branch. For example, 10 gives TEnderecoExterior with paisResid
            // "10", while null gives TEnderecoBrasil. In the foreign layout CEPLogradouro is
            // reused as codPostal, and Cidade supplies the city name.
            if ((Evento.PaisResidencia != null) && (Evento.PaisResidencia != 105)) {
                eSocialEvtCadInicialTrabalhador.endereco.Item = new TEnderecoExterior {
                                                                                          paisResid = Evento.PaisResidencia.ConverterParaString(),
                                                                                          dscLograd = Evento.DescricaoLogradouro,
                                                                                          nrLograd = Evento.NroLogradouro,
                                                                                          complemento = Evento.ComplementoLogradouro,
                                                                                          bairro = Evento.BairroLogradouro,
                                                                                          nmCid = Evento.Cidade,
                                                                                          codPostal = Evento.CEPLogradouro
                                                                                      };
            } else {
                // The domestic layout uses TipoLogradouro, the IBGE municipal code converted to
                // text, and the UF enum looked up by value. Cidade and PaisResidencia are not used
                // on this path.
                eSocialEvtCadInicialTrabalhador.endereco.Item = new TEnderecoBrasil {
                                                                                        tpLograd = Evento.TipoLogradouro,
                                                                                        dscLograd = Evento.DescricaoLogradouro,
                                                                                        nrLograd = Evento.NroLogradouro,
                                                                                        complemento = Evento.ComplementoLogradouro,
                                                                                        bairro = Evento.BairroLogradouro,
                                                                                        cep = Evento.CEPLogradouro,
                                                                                        codMunic = Evento.CodigoMunicipioIBGE.ConverterParaString(),
                                                                                        uf = Evento.UF.ObterEnumeradorPeloValor<TEnderecoBrasilUF>()
                                                                                    };
            }

            // The foreign-worker block depends only on DataChegadaBrasil. If that date is null,
            // the class, marriage and children fields are dropped even when they hold values. If
            // the date is present, the block is created even when those fields are null.
            eSocialEvtCadInicialTrabalhador.trabEstrangeiro = Evento.DataChegadaBrasil == null
                                                                  ? null
                                                                  : new TTrabEstrang {
                                                                                         dtChegada = Evento.DataChegadaBrasil.GetValueOrDefault(),
                                                                                         classTrabEstrang = Evento.ClasTrabEstrangeiro.ConverterParaSByte(),
                                                                                         casadoBr = Evento.CasadoComBrasileiro,
                                                                                         filhosBr = Evento.FilhosBrasileiros
                                                                                     };

            // The disability block is always created and copies the seven indicator strings as
            // they are, null or not. No field here decides whether the block exists.
            eSocialEvtCadInicialTrabalhador.infoDeficiencia = new eSocialEvtCadInicialTrabalhadorInfoDeficiencia {
                                                                                                                      defFisica = Evento.DefMotoraeSocial,
                                                                                                                      defVisual = Evento.DefVisualeSocial,
                                                                                                                      defAuditiva = Evento.DefAuditivaeSocial,
                                                                                                                      defMental = Evento.DefMentaleSocial,
                                                                                                                      defIntelectual = Evento.DefIntelectualeSocial,
                                                                                                                      reabReadap = Evento.BenefReabilitado,
                                                                                                                      infoCota = Evento.CotaPessoaDefReab
                                                                                                                  };

            // Each loaded dependent becomes one TDependente, in the order of the Dependentes list.
            // The list is filled by ObterPorId from the dependent table. No dependente list is
            // created here, unlike horario in MapearVinculo: the Add calls use the collection the
            // worker object already has. The Count test also means an empty Dependentes list adds
            // nothing.
            if (Evento.Dependentes.Count > 0) {
                foreach (var item in Evento.Dependentes) {
                    eSocialEvtCadInicialTrabalhador.dependente.Add(new TDependente {
                                                                                        tpDep = item.TipoDependenteeSocial,
                                                                                        nmDep = item.Nome,
                                                                                        dtNascto = item.Nascimento,
                                                                                        cpfDep = item.CPF,
                                                                                        depIRRF = item.DependenteIRF,
                                                                                        depSF = item.SalFamilia,
                                                                                        depPlan = item.DepPlanoPrivadoSaude,
                                                                                        incTrab = item.DepIncapazParaTrab
                                                                                    });
                }
            }

            // The retirement block exists only when AposentadoeSocial is non-null. An empty string
            // still creates it.
            eSocialEvtCadInicialTrabalhador.aposentadoria = Evento.AposentadoeSocial == null
                                                                ? null
                                                                : new eSocialEvtCadInicialTrabalhadorAposentadoria { trabAposent = Evento.AposentadoeSocial };

            // The contact block is always created. The regular phone and e-mail are the primary
            // entries, and the mobile phone and corporate e-mail are the alternates.
            eSocialEvtCadInicialTrabalhador.contato = new TContato {
                                                                       fonePrinc = Evento.Telefone,
                                                                       foneAlternat = Evento.TelefoneCelular,
                                                                       emailPrinc = Evento.EMail,
                                                                       emailAlternat = Evento.EMailCorporativo
                                                                   };

            // The returned object is stored by MapearEventoParaEventoDoeSocial as
            // evtCadInicial.trabalhador.
            return eSocialEvtCadInicialTrabalhador;
        }

        /// <summary>
        /// Builds the bond block. The contract regime picks between the two alternative detail
        /// objects. Then the contract data, workplace, schedule, union, court authorization,
        /// succession, leave and termination parts are added, each optional part keyed on one
        /// source field. Several .Value calls make certain dates mandatory on their branch.
        /// </summary>
        private eSocialEvtCadInicialVinculo MapearVinculo(EventoDeCadastramentoInicialDoVinculo Evento) {
            // The regime codes are kept as strings on the entity and converted to sbyte here.
            // TipoRegimeTrab is also tested as a string just below, before any conversion.
            var eSocialEvtCadInicialVinculo = new eSocialEvtCadInicialVinculo {
                                                                                  matricula = Evento.MatriculaeSocial,
                                                                                  tpRegTrab = Evento.TipoRegimeTrab.ConverterParaSByte(),
                                                                                  tpRegPrev = Evento.TipoRegimePrev.ConverterParaSByte()
                                                                              };

            // infoRegimeTrab is always created, and its Item receives exactly one of the two
            // detail types.
            eSocialEvtCadInicialVinculo.infoRegimeTrab = new eSocialEvtCadInicialVinculoInfoRegimeTrab();

            // Ordinal string equality: only the exact text "1" selects InfoCeletista. Null, "01",
            // " 1" or any other value takes the InfoEstatutario branch, whose required dates must
            // then be present.
            if (Evento.TipoRegimeTrab == "1") {
                // DataAdmissao.Value throws if the admission date is null. FGTS is always created.
                // When DataOpcaoFGTS is null, dtOpcFGTS is set to DateTime.Now with
                // dtOpcFGTSSpecified false. trabTemporario exists only with a
                // MotivoContratTrabTemp. Inside it, ideEstabVinc depends on
                // TipoInscrEstabTrabTemp, and ideTrabSubstituido becomes a one-item list holding
                // CPFTrabSubstituido. aprend depends only on TipoInscrEmpregAprendiz,
                // independently of the temporary block.
                eSocialEvtCadInicialVinculo.infoRegimeTrab.Item = new eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletista {
                                                                                                                                   dtAdm = Evento.DataAdmissao.Value,
                                                                                                                                   tpAdmissao = Evento.TipoAdmissao.ConverterParaSByte(),
                                                                                                                                   indAdmissao = Evento.IndicativoAdmissao.ConverterParaSByte(),
                                                                                                                                   tpRegJor = Evento.TipoRegimeJornada.ConverterParaSByte(),
                                                                                                                                   natAtividade = Evento.NaturezaAtividade.ConverterParaSByte(),
                                                                                                                                   dtBase = Evento.MesDissidio.ConverterParaSByte(),
                                                                                                                                   cnpjSindCategProf = Evento.InscricaoSindicalCategProf,
                                                                                                                                   FGTS = new TFgts {
                                                                                                                                                        opcFGTS = Evento.OptanteFGTSeSocial,
                                                                                                                                                        dtOpcFGTSSpecified = Evento.DataOpcaoFGTS != null,
                                                                                                                                                        dtOpcFGTS = Evento.DataOpcaoFGTS != null ? Evento.DataOpcaoFGTS.GetValueOrDefault() : DateTime.Now
                                                                                                                                                    },
                                                                                                                                   trabTemporario = Evento.MotivoContratTrabTemp == null ? null : new eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaTrabTemporario {
                                                                                                                                                                                                                                              hipLeg = Evento.MotivoContratTrabTemp.ConverterParaSByte(),
                                                                                                                                                                                                                                              justContr = Evento.FatoJustContrTrabTemp,
                                                                                                                                                                                                                                              tpInclContr = Evento.TipoInclContrTrabTemp.ConverterParaSByte(),
                                                                                                                                                                                                                                              ideTomadorServ = new eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTomadorServ {
                                                                                                                                                                                                                                                                                                                                           tpInsc = Evento.TipoInscricaoTomadorServico.ConverterParaSByte(),
                                                                                                                                                                                                                                                                                                                                           nrInsc = Evento.InscricaoTomadorServico,
                                                                                                                                                                                                                                                                                                                                           ideEstabVinc = Evento.TipoInscrEstabTrabTemp == null ? null : new eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTomadorServIdeEstabVinc {
                                                                                                                                                                                                                                                                                                                                                                                                                                                      tpInsc = Evento.TipoInscrEstabTrabTemp.ConverterParaSByte(),
                                                                                                                                                                                                                                                                                                                                                                                                                                                      nrInsc = Evento.InscricaoEstabTrabTemp
                                                                                                                                                                                                                                                                                                                                                                                                                                                  }
                                                                                                                                                                                                                                                                                                                                       },
                                                                                                                                                                                                                                              ideTrabSubstituido = Evento.CPFTrabSubstituido == null
                                                                                                                                                                                                                                                                       ? null
                                                                                                                                                                                                                                                                       : new List<eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTrabSubstituido> { new eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTrabSubstituido { cpfTrabSubst = Evento.CPFTrabSubstituido } }
                                                                                                                                                                                                                                          }, aprend = Evento.TipoInscrEmpregAprendiz == null ? null : new eSocialEvtCadInicialVinculoInfoRegimeTrabInfoCeletistaAprend {
                                                                                                                                                                                                                                                                                                                                             tpInsc = Evento.TipoInscrEmpregAprendiz.ConverterParaSByte(),
                                                                                                                                                                                                                                                                                                                                             nrInsc = Evento.InscricaoEmpregAprendiz
                                                                                                                                                                                                                                                                                                                                         }
                                                                                                                               };
            } else {
                // Appointment, possession and exercise dates all use .Value. A record on this
                // branch with any of the three null throws InvalidOperationException. tpPlanRP is
                // converted regardless of null, and its Specified flag carries the null test.
                // infoDecJud is created only when a lawsuit number exists.
                eSocialEvtCadInicialVinculo.infoRegimeTrab.Item = new eSocialEvtCadInicialVinculoInfoRegimeTrabInfoEstatutario {
                                                                                                                                   indProvim = Evento.EstatutarioIndProvim.ConverterParaSByte(),
                                                                                                                                   tpProv = Evento.EstatutarioTipoProvim.ConverterParaSByte(),
                                                                                                                                   dtNomeacao = Evento.EstatutarioDataNomeacao.Value,
                                                                                                                                   dtPosse = Evento.EstatutarioDataPosse.Value,
                                                                                                                                   dtExercicio = Evento.EstatutarioDataExercicio.Value,
                                                                                                                                   tpPlanRPSpecified = Evento.EstatutarioTipoPlano != null,
                                                                                                                                   tpPlanRP = Evento.EstatutarioTipoPlano.ConverterParaSByte(),
                                                                                                                                   infoDecJud = Evento.EstatutarioNrProcJud == null
                                                                                                                                                    ? null
                                                                                                                                                    : new eSocialEvtCadInicialVinculoInfoRegimeTrabInfoEstatutarioInfoDecJud { nrProcJud = Evento.EstatutarioNrProcJud }
                                                                                                                               };
            }

            // The contract block, with its remuneracao and duracao children, is always created.
            // The career-entry and end dates get only their Specified flags here. The values
            // themselves are copied in the two guarded steps that follow, so an unflagged date
            // keeps its default.
            eSocialEvtCadInicialVinculo.infoContrato = new TDadosContrato {
                                                                              codCargo = Evento.CargoeSocial,
                                                                              codFuncao = Evento.FuncaoeSocial,
                                                                              codCateg = Evento.CategoriaTrabalhador,
                                                                              codCarreira = Evento.CarreiraPublicaeSocial,
                                                                              dtIngrCarrSpecified = Evento.IngressoCarreiraPublica != null,
                                                                              remuneracao = new TRemun { vrSalFx = Evento.SalarioContratual, undSalFixo = Evento.TipoSalarioeSocial.ConverterParaSByte(), dscSalVar = Evento.DescricaoSalarioVariavel },
                                                                              duracao = new TDadosContratoDuracao { tpContr = Evento.TipoContratoeSocial.ConverterParaSByte(), dtTermSpecified = Evento.DataTermino != null }
                                                                          };

            // Copies the career-entry date only when the flag set above says
            // IngressoCarreiraPublica had a value.
            if (eSocialEvtCadInicialVinculo.infoContrato.dtIngrCarrSpecified) {
                eSocialEvtCadInicialVinculo.infoContrato.dtIngrCarr = Evento.IngressoCarreiraPublica.GetValueOrDefault();
            }

            // Copies DataTermino into duracao.dtTerm only when it was present. An indeterminate
            // contract therefore leaves dtTerm at its default with the flag false.
            if (eSocialEvtCadInicialVinculo.infoContrato.duracao.dtTermSpecified) {
                eSocialEvtCadInicialVinculo.infoContrato.duracao.dtTerm = Evento.DataTermino.GetValueOrDefault();
            }

            // The workplace block is always created, but its two children are independent.
            // localTrabGeral depends on TipoInscricaoLocTrab and localTrabDom depends on
            // TipoLogradouroLocTrabDom, so both, one or neither may be set. The domestic CEP is an
            // int? formatted to eight digits with leading zeros: 123456 becomes "00123456". A null
            // CEP stays null.
            eSocialEvtCadInicialVinculo.infoContrato.localTrabalho = new TDadosContratoLocalTrabalho {
                                                                                                         localTrabGeral = Evento.TipoInscricaoLocTrab == null
                                                                                                                              ? null
                                                                                                                              : new TLocalTrab {
                                                                                                                                                   tpInsc = Evento.TipoInscricaoLocTrab.ConverterParaSByte(),
                                                                                                                                                   nrInsc = Evento.InscricaoLocTrab
                                                                                                                                               },
                                                                                                         localTrabDom = Evento.TipoLogradouroLocTrabDom == null
                                                                                                                            ? null
                                                                                                                            : new TEnderecoBrasil {
                                                                                                                                                      tpLograd = Evento.TipoLogradouroLocTrabDom,
                                                                                                                                                      dscLograd = Evento.DescricaoLogradouroLocTrabDom,
                                                                                                                                                      nrLograd = Evento.NroLogradouroLocTrabDom,
                                                                                                                                                      complemento = Evento.ComplLogradouroLocTrabDom,
                                                                                                                                                      bairro = Evento.BairroLogradouroLocTrabDom,
                                                                                                                                                      cep = Evento.CEPLogradouroLocTrabDom.HasValue ? Evento.CEPLogradouroLocTrabDom.Value.ToString("00000000") : null,
                                                                                                                                                      codMunic = Evento.CodigoMunicipioIBGELocTrabDom.ConverterParaString(),
                                                                                                                                                      uf = Evento.UFLocTrabDom.ObterEnumeradorPeloValor<TEnderecoBrasilUF>()
                                                                                                                                                  }
                                                                                                     };

            // The schedule block is omitted only when there are no weekly hours and no schedule
            // rows. With hours null but one schedule row, the block exists and qtdHrsSemSpecified
            // is false. qtdHrsSem then holds GetValueOrDefault, which is 0.
            eSocialEvtCadInicialVinculo.infoContrato.horContratual = Evento.HorasSemanaiseSocial == null && Evento.Horarios.Count == 0
                                                                         ? null
                                                                         : new TDadosContratoHorContratual {
                                                                                                               qtdHrsSemSpecified = Evento.HorasSemanaiseSocial != null,
                                                                                                               qtdHrsSem = Evento.HorasSemanaiseSocial.GetValueOrDefault(),
                                                                                                               tpJornada = Evento.TipoJornadaeSocial.ConverterParaSByte(),
                                                                                                               dscTpJorn = Evento.DescricaoTipoJornada,
                                                                                                               tmpParc = Evento.RegimeTempoParcial
                                                                                                           };

            // Whenever Horarios has items, the condition above has already created horContratual,
            // so it is never null here. A new list is created and filled with one THorario per
            // loaded row, with the day type converted to sbyte.
            if (Evento.Horarios.Count > 0) {
                eSocialEvtCadInicialVinculo.infoContrato.horContratual.horario = new List<THorario>();
                foreach (var item in Evento.Horarios) {
                    eSocialEvtCadInicialVinculo.infoContrato.horContratual.horario.Add(new THorario { dia = item.TipoDiaeSocial.ConverterParaSByte(), codHorContrat = item.HorarioeSocial });
                }
            }

            // Union membership, when a union registration exists, is sent as a one-element list
            // holding that single registration.
            eSocialEvtCadInicialVinculo.infoContrato.filiacaoSindical = Evento.InscricaoSindicaleSocial == null
                                                                            ? null
                                                                            : new List<TDadosContratoFiliacaoSindical> { new TDadosContratoFiliacaoSindical { cnpjSindTrab = Evento.InscricaoSindicaleSocial } };

            // The court authorization block is present only when NrProcMenoreseSocial is non-null.
            eSocialEvtCadInicialVinculo.infoContrato.alvaraJudicial = Evento.NrProcMenoreseSocial == null ? null : new TDadosContratoAlvaraJudicial { nrProcJud = Evento.NrProcMenoreseSocial };

            // Succession from a previous employer is keyed on InscricaoEmprAnter. Its start date
            // uses DataAdmEmprAnter.Value, so a previous employer registration without that date
            // throws.
            eSocialEvtCadInicialVinculo.sucessaoVinc = Evento.InscricaoEmprAnter == null
                                                           ? null
                                                           : new eSocialEvtCadInicialVinculoSucessaoVinc {
                                                                                                             cnpjEmpregAnt = Evento.InscricaoEmprAnter,
                                                                                                             matricAnt = Evento.MatriculaEmprAnter,
                                                                                                             dtIniVinculo = Evento.DataAdmEmprAnter.Value
                                                                                                         };

            // A leave block is created only when DataInicioAfastamento has a value. The reason
            // code is copied as it is, even if null.
            eSocialEvtCadInicialVinculo.afastamento = Evento.DataInicioAfastamento == null
                                                          ? null
                                                          : new eSocialEvtCadInicialVinculoAfastamento {
                                                                                                           dtIniAfast = Evento.DataInicioAfastamento.GetValueOrDefault(),
                                                                                                           codMotAfast = Evento.MotivoAfastamentoeSocial
                                                                                                       };

            // The termination block carries only the date and exists only when DataDesligamento is
            // set.
            eSocialEvtCadInicialVinculo.desligamento = Evento.DataDesligamento == null ? null : new eSocialEvtCadInicialVinculoDesligamento { dtDeslig = Evento.DataDesligamento.GetValueOrDefault() };

            // The caller stores this as evtCadInicial.vinculo.
            return eSocialEvtCadInicialVinculo;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Extends the base load. The base result supplies the common event data and the object to
        /// fill. Three queries on the same EventoeSocial key then add the S-2100 columns, the
        /// dependents and the schedules. Rows[0] throws IndexOutOfRangeException when the main
        /// table has no row for the key.
        /// </summary>
        public override EventoDeCadastramentoInicialDoVinculo ObterPorId(string EventoeSocial) {
            // The base call must come first: it creates and returns oEvento, which every later
            // assignment writes into.
            var oEvento = base.ObterPorId(EventoeSocial);

            // Each of the three queries is preceded by its own AdicionarParametro call for
            // :EventoeSocial. Keep that pairing when adding or reordering queries.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Only the first row is used, so the key is expected to match at most one row in
            // RHeSocialEventos2100. The selected column names match the Campo reads below, and the
            // reads go by name, not by position.
            var odrEvento = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrReciboeSocialRetificacao,
                CPF,
                PIS,
                NomeCompleto,
                Sexo,
                RacaCoreSocial,
                EstadoCivileSocial,
                GrauInstrucaoeSocial,
                Nascimento,
                CodigoMunicipioIBGENascimento,
                UFNascimento,
                PaisNascimento,
                PaisNacionalidade,
                NomeMaeCompleto,
                Pai,
                NroCartTrab,
                SerieCartTrab,
                UFCartTrab,
                RegIdCivilNr,
                RegIdCivilOE,
                RegIdCivilDE,
                Identidade,
                OrgaoEmissor,
                DataIdentidade,
                RegEstrangeiroNr,
                RegEstrangeiroOE,
                RegEstrangeiroDE,
                RegistroConselho,
                ConselhoClasse,
                DataRegistro,
                RegistroHabilitacao,
                ExpedicaoHabilitacao,
                UFHabilitacao,
                ValidadeHabilitacao,
                CategoriaHabilitacao,
                TipoLogradouro,
                DescricaoLogradouro,
                NroLogradouro,
                ComplementoLogradouro,
                BairroLogradouro,
                CEPLogradouro,
                CodigoMunicipioIBGE,
                UF,
                PaisResidencia,
                Cidade,
                DataChegadaBrasil,
                ClasTrabEstrangeiro,
                CasadoComBrasileiro,
                FilhosBrasileiros,
                DefMotoraeSocial,
                DefVisualeSocial,
                DefAuditivaeSocial,
                DefMentaleSocial,
                DefIntelectualeSocial,
                BenefReabilitado,
                CotaPessoaDefReab,
                AposentadoeSocial,
                Telefone,
                TelefoneCelular,
                EMail,
                EMailCorporativo,
                MatriculaeSocial,
                TipoRegimeTrab,
                TipoRegimePrev,
                DataAdmissao,
                TipoAdmissao,
                IndicativoAdmissao,
                TipoRegimeJornada,
                NaturezaAtividade,
                MesDissidio,
                InscricaoSindicalCategProf,
                OptanteFGTSeSocial,
                DataOpcaoFGTS,
                MotivoContratTrabTemp,
                FatoJustContrTrabTemp,
                TipoInclContrTrabTemp,
                TipoInscricaoTomadorServico,
                InscricaoTomadorServico,
                TipoInscrEstabTrabTemp,
                InscricaoEstabTrabTemp,                
                TipoInscrEmpregAprendiz,
                InscricaoEmpregAprendiz,
                EstatutarioIndProvim,
                EstatutarioTipoProvim,
                EstatutarioDataNomeacao,
                EstatutarioDataPosse,
                EstatutarioDataExercicio,
                EstatutarioTipoPlano,
                EstatutarioNrProcJud,
                CargoeSocial,
                FuncaoeSocial,
                CategoriaTrabalhador,
                CarreiraPublicaeSocial,
                IngressoCarreiraPublica,
                SalarioContratual,
                TipoSalarioeSocial,
                DescricaoSalarioVariavel,
                TipoContratoeSocial,
                DataTermino,
                TipoInscricaoLocTrab,
                InscricaoLocTrab,
                TipoLogradouroLocTrabDom,
                DescricaoLogradouroLocTrabDom,
                NroLogradouroLocTrabDom,
                ComplLogradouroLocTrabDom,
                BairroLogradouroLocTrabDom,
                CEPLogradouroLocTrabDom,
                CodigoMunicipioIBGELocTrabDom,
                UFLocTrabDom,
                HorasSemanaiseSocial,
                TipoJornadaeSocial,
                DescricaoTipoJornada,
                RegimeTempoParcial,                
                InscricaoSindicaleSocial,
                NrProcMenoreseSocial,
                InscricaoEmprAnter,
                MatriculaEmprAnter,
                DataAdmEmprAnter,
                DataInicioAfastamento,
                MotivoAfastamentoeSocial,
                DataDesligamento,
                CPFTrabSubstituido
            From
                RHeSocialEventos2100
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];

            // Each column is read by name with Campo<T>. T mirrors the entity property: DateTime?
            // and int? where the value may be absent, string for most codes, even numeric-looking
            // ones, since the mappers convert those with ConverterParaSByte.
            oEvento.NrReciboeSocialRetificacao = odrEvento.Campo<string>("NrReciboeSocialRetificacao");
            oEvento.CPF = odrEvento.Campo<string>("CPF");
            oEvento.PIS = odrEvento.Campo<string>("PIS");
            oEvento.NomeCompleto = odrEvento.Campo<string>("NomeCompleto");
            oEvento.Sexo = odrEvento.Campo<string>("Sexo");
            oEvento.RacaCoreSocial = odrEvento.Campo<string>("RacaCoreSocial");
            oEvento.EstadoCivileSocial = odrEvento.Campo<string>("EstadoCivileSocial");
            oEvento.GrauInstrucaoeSocial = odrEvento.Campo<string>("GrauInstrucaoeSocial");
            // The birth date is read as non-nullable DateTime, unlike most dates here, and
            // MapearTrabalhador copies it directly into dtNascto.
            oEvento.Nascimento = odrEvento.Campo<DateTime>("Nascimento");
            // Municipal codes are read as int? and turned back into text by ConverterParaString
            // during mapping.
            oEvento.CodigoMunicipioIBGENascimento = odrEvento.Campo<int?>("CodigoMunicipioIBGENascimento");
            oEvento.UFNascimento = odrEvento.Campo<string>("UFNascimento");
            // Birth and nationality countries are read as plain int. MapearTrabalhador turns them
            // into text with ToString.
            oEvento.PaisNascimento = odrEvento.Campo<int>("PaisNascimento");
            oEvento.PaisNacionalidade = odrEvento.Campo<int>("PaisNacionalidade");
            oEvento.NomeMaeCompleto = odrEvento.Campo<string>("NomeMaeCompleto");
            oEvento.Pai = odrEvento.Campo<string>("Pai");
            oEvento.NroCartTrab = odrEvento.Campo<string>("NroCartTrab");
            oEvento.SerieCartTrab = odrEvento.Campo<string>("SerieCartTrab");
            oEvento.UFCartTrab = odrEvento.Campo<string>("UFCartTrab");
            oEvento.RegIdCivilNr = odrEvento.Campo<string>("RegIdCivilNr");
            oEvento.RegIdCivilOE = odrEvento.Campo<string>("RegIdCivilOE");
            // Each document expedition date is read as nullable. Its null test later drives the
            // matching dtExpedSpecified flag in MapearTrabalhador.
            oEvento.RegIdCivilDE = odrEvento.Campo<DateTime?>("RegIdCivilDE");
            oEvento.Identidade = odrEvento.Campo<string>("Identidade");
            oEvento.OrgaoEmissor = odrEvento.Campo<string>("OrgaoEmissor");
            oEvento.DataIdentidade = odrEvento.Campo<DateTime?>("DataIdentidade");
            oEvento.RegEstrangeiroNr = odrEvento.Campo<string>("RegEstrangeiroNr");
            oEvento.RegEstrangeiroOE = odrEvento.Campo<string>("RegEstrangeiroOE");
            oEvento.RegEstrangeiroDE = odrEvento.Campo<DateTime?>("RegEstrangeiroDE");
            oEvento.RegistroConselho = odrEvento.Campo<string>("RegistroConselho");
            oEvento.ConselhoClasse = odrEvento.Campo<string>("ConselhoClasse");
            oEvento.DataRegistro = odrEvento.Campo<DateTime?>("DataRegistro");
            oEvento.RegistroHabilitacao = odrEvento.Campo<string>("RegistroHabilitacao");
            oEvento.ExpedicaoHabilitacao = odrEvento.Campo<DateTime?>("ExpedicaoHabilitacao");
            oEvento.UFHabilitacao = odrEvento.Campo<string>("UFHabilitacao");
            oEvento.ValidadeHabilitacao = odrEvento.Campo<DateTime?>("ValidadeHabilitacao");
            oEvento.CategoriaHabilitacao = odrEvento.Campo<string>("CategoriaHabilitacao");
            oEvento.TipoLogradouro = odrEvento.Campo<string>("TipoLogradouro");
            oEvento.DescricaoLogradouro = odrEvento.Campo<string>("DescricaoLogradouro");
            oEvento.NroLogradouro = odrEvento.Campo<string>("NroLogradouro");
            oEvento.ComplementoLogradouro = odrEvento.Campo<string>("ComplementoLogradouro");
            oEvento.BairroLogradouro = odrEvento.Campo<string>("BairroLogradouro");
            // The residential CEP is read as a string and passed through unchanged. The domestic
            // workplace CEP, read at CEPLogradouroLocTrabDom, is an int? that is zero-padded at
            // mapping.
            oEvento.CEPLogradouro = odrEvento.Campo<string>("CEPLogradouro");
            oEvento.CodigoMunicipioIBGE = odrEvento.Campo<int?>("CodigoMunicipioIBGE");
            oEvento.UF = odrEvento.Campo<string>("UF");
            // PaisResidencia as int? lets null reach the domestic-address branch in
            // MapearTrabalhador, together with the value 105.
            oEvento.PaisResidencia = odrEvento.Campo<int?>("PaisResidencia");
            oEvento.Cidade = odrEvento.Campo<string>("Cidade");
            oEvento.DataChegadaBrasil = odrEvento.Campo<DateTime?>("DataChegadaBrasil");
            oEvento.ClasTrabEstrangeiro = odrEvento.Campo<string>("ClasTrabEstrangeiro");
            oEvento.CasadoComBrasileiro = odrEvento.Campo<string>("CasadoComBrasileiro");
            oEvento.FilhosBrasileiros = odrEvento.Campo<string>("FilhosBrasileiros");
            oEvento.DefMotoraeSocial = odrEvento.Campo<string>("DefMotoraeSocial");
            oEvento.DefVisualeSocial = odrEvento.Campo<string>("DefVisualeSocial");
            oEvento.DefAuditivaeSocial = odrEvento.Campo<string>("DefAuditivaeSocial");
            oEvento.DefMentaleSocial = odrEvento.Campo<string>("DefMentaleSocial");
            oEvento.DefIntelectualeSocial = odrEvento.Campo<string>("DefIntelectualeSocial");
            oEvento.BenefReabilitado = odrEvento.Campo<string>("BenefReabilitado");
            oEvento.CotaPessoaDefReab = odrEvento.Campo<string>("CotaPessoaDefReab");
            oEvento.AposentadoeSocial = odrEvento.Campo<string>("AposentadoeSocial");
            oEvento.Telefone = odrEvento.Campo<string>("Telefone");
            oEvento.TelefoneCelular = odrEvento.Campo<string>("TelefoneCelular");
            oEvento.EMail = odrEvento.Campo<string>("EMail");
            oEvento.EMailCorporativo = odrEvento.Campo<string>("EMailCorporativo");
            oEvento.MatriculaeSocial = odrEvento.Campo<string>("MatriculaeSocial");
            oEvento.TipoRegimeTrab = odrEvento.Campo<string>("TipoRegimeTrab");
            oEvento.TipoRegimePrev = odrEvento.Campo<string>("TipoRegimePrev");
            oEvento.DataAdmissao = odrEvento.Campo<DateTime?>("DataAdmissao");
            oEvento.TipoAdmissao = odrEvento.Campo<string>("TipoAdmissao");
            oEvento.IndicativoAdmissao = odrEvento.Campo<string>("IndicativoAdmissao");
            oEvento.TipoRegimeJornada = odrEvento.Campo<string>("TipoRegimeJornada");
            oEvento.NaturezaAtividade = odrEvento.Campo<string>("NaturezaAtividade");
            oEvento.MesDissidio = odrEvento.Campo<string>("MesDissidio");
            oEvento.InscricaoSindicalCategProf = odrEvento.Campo<string>("InscricaoSindicalCategProf");
            oEvento.OptanteFGTSeSocial = odrEvento.Campo<string>("OptanteFGTSeSocial");
            oEvento.DataOpcaoFGTS = odrEvento.Campo<DateTime?>("DataOpcaoFGTS");
            oEvento.MotivoContratTrabTemp = odrEvento.Campo<string>("MotivoContratTrabTemp");
            oEvento.FatoJustContrTrabTemp = odrEvento.Campo<string>("FatoJustContrTrabTemp");
            oEvento.TipoInclContrTrabTemp = odrEvento.Campo<string>("TipoInclContrTrabTemp");
            oEvento.TipoInscricaoTomadorServico = odrEvento.Campo<string>("TipoInscricaoTomadorServico");
            oEvento.InscricaoTomadorServico = odrEvento.Campo<string>("InscricaoTomadorServico");
            oEvento.TipoInscrEstabTrabTemp = odrEvento.Campo<string>("TipoInscrEstabTrabTemp");
            oEvento.InscricaoEstabTrabTemp = odrEvento.Campo<string>("InscricaoEstabTrabTemp");
            oEvento.TipoInscrEmpregAprendiz = odrEvento.Campo<string>("TipoInscrEmpregAprendiz");
            oEvento.InscricaoEmpregAprendiz = odrEvento.Campo<string>("InscricaoEmpregAprendiz");
            oEvento.EstatutarioIndProvim = odrEvento.Campo<string>("EstatutarioIndProvim");
            oEvento.EstatutarioTipoProvim = odrEvento.Campo<string>("EstatutarioTipoProvim");
            oEvento.EstatutarioDataNomeacao = odrEvento.Campo<DateTime?>("EstatutarioDataNomeacao");
            oEvento.EstatutarioDataPosse = odrEvento.Campo<DateTime?>("EstatutarioDataPosse");
            oEvento.EstatutarioDataExercicio = odrEvento.Campo<DateTime?>("EstatutarioDataExercicio");
            oEvento.EstatutarioTipoPlano = odrEvento.Campo<string>("EstatutarioTipoPlano");
            oEvento.EstatutarioNrProcJud = odrEvento.Campo<string>("EstatutarioNrProcJud");
            oEvento.CargoeSocial = odrEvento.Campo<string>("CargoeSocial");
            oEvento.FuncaoeSocial = odrEvento.Campo<string>("FuncaoeSocial");
            oEvento.CategoriaTrabalhador = odrEvento.Campo<string>("CategoriaTrabalhador");
            oEvento.CarreiraPublicaeSocial = odrEvento.Campo<string>("CarreiraPublicaeSocial");
            oEvento.IngressoCarreiraPublica = odrEvento.Campo<DateTime?>("IngressoCarreiraPublica");
            // The contractual salary is read as non-nullable decimal and copied into vrSalFx with
            // no presence flag.
            oEvento.SalarioContratual = odrEvento.Campo<decimal>("SalarioContratual");
            oEvento.TipoSalarioeSocial = odrEvento.Campo<string>("TipoSalarioeSocial");
            oEvento.DescricaoSalarioVariavel = odrEvento.Campo<string>("DescricaoSalarioVariavel");
            oEvento.TipoContratoeSocial = odrEvento.Campo<string>("TipoContratoeSocial");
            oEvento.DataTermino = odrEvento.Campo<DateTime?>("DataTermino");
            oEvento.TipoInscricaoLocTrab = odrEvento.Campo<string>("TipoInscricaoLocTrab");
            oEvento.InscricaoLocTrab = odrEvento.Campo<string>("InscricaoLocTrab");
            oEvento.TipoLogradouroLocTrabDom = odrEvento.Campo<string>("TipoLogradouroLocTrabDom");
            oEvento.DescricaoLogradouroLocTrabDom = odrEvento.Campo<string>("DescricaoLogradouroLocTrabDom");
            oEvento.NroLogradouroLocTrabDom = odrEvento.Campo<string>("NroLogradouroLocTrabDom");
            oEvento.ComplLogradouroLocTrabDom = odrEvento.Campo<string>("ComplLogradouroLocTrabDom");
            oEvento.BairroLogradouroLocTrabDom = odrEvento.Campo<string>("BairroLogradouroLocTrabDom");
            // Read as int? so that MapearVinculo can restore leading zeros with the "00000000"
            // format.
            oEvento.CEPLogradouroLocTrabDom = odrEvento.Campo<int?>("CEPLogradouroLocTrabDom");
            oEvento.CodigoMunicipioIBGELocTrabDom = odrEvento.Campo<int?>("CodigoMunicipioIBGELocTrabDom");
            oEvento.UFLocTrabDom = odrEvento.Campo<string>("UFLocTrabDom");
            // Weekly hours are decimal?. Null both clears qtdHrsSemSpecified and, together with an
            // empty schedule list, drops horContratual entirely.
            oEvento.HorasSemanaiseSocial = odrEvento.Campo<decimal?>("HorasSemanaiseSocial");
            oEvento.TipoJornadaeSocial = odrEvento.Campo<string>("TipoJornadaeSocial");
            oEvento.DescricaoTipoJornada = odrEvento.Campo<string>("DescricaoTipoJornada");
            oEvento.RegimeTempoParcial = odrEvento.Campo<string>("RegimeTempoParcial");
            oEvento.InscricaoSindicaleSocial = odrEvento.Campo<string>("InscricaoSindicaleSocial");
            oEvento.NrProcMenoreseSocial = odrEvento.Campo<string>("NrProcMenoreseSocial");
            oEvento.InscricaoEmprAnter = odrEvento.Campo<string>("InscricaoEmprAnter");
            oEvento.MatriculaEmprAnter = odrEvento.Campo<string>("MatriculaEmprAnter");
            oEvento.DataAdmEmprAnter = odrEvento.Campo<DateTime?>("DataAdmEmprAnter");
            oEvento.DataInicioAfastamento = odrEvento.Campo<DateTime?>("DataInicioAfastamento");
            oEvento.MotivoAfastamentoeSocial = odrEvento.Campo<string>("MotivoAfastamentoeSocial");
            oEvento.DataDesligamento = odrEvento.Campo<DateTime?>("DataDesligamento");
            // A non-null value here is what creates the substituted-worker list in the
            // temporary-work block.
            oEvento.CPFTrabSubstituido = odrEvento.Campo<string>("CPFTrabSubstituido");

            // The parameter for the dependents query.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // The dependents are fetched by the same event key. The query has no ORDER BY, so the
            // order of the rows, and of the resulting TDependente entries, is whatever the
            // database returns.
            var odrsDependente = ServicoDeDados.ExecutarConsulta(@"
            Select
                TipoDependenteeSocial,
                Nome,
                Nascimento,
                CPF,
                DependenteIRF,
                SalFamilia,
                DepPlanoPrivadoSaude,
                DepIncapazParaTrab
            From
                RHeSocialEventos2100Dependente
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // Each row becomes one EventoDeCadastramentoInicialDoVinculoDependente appended to
            // oEvento.Dependentes. MapearTrabalhador later copies that list, entry for entry, into
            // the worker's dependente collection. No rows leaves the list as the base call
            // returned it.
            if ((odrsDependente != null) && (odrsDependente.Count > 0)) {
                foreach (DataRow item in odrsDependente) {
                    // The dependent's birth date is read as non-nullable DateTime. The flag fields
                    // stay as strings and are copied unchanged into TDependente.
                    oEvento.Dependentes.Add(new EventoDeCadastramentoInicialDoVinculoDependente {
                                                                                                    CPF = item.Campo<string>("CPF"),
                                                                                                    DependenteIRF = item.Campo<string>("DependenteIRF"),
                                                                                                    DepIncapazParaTrab = item.Campo<string>("DepIncapazParaTrab"),
                                                                                                    DepPlanoPrivadoSaude = item.Campo<string>("DepPlanoPrivadoSaude"),
                                                                                                    Nascimento = item.Campo<DateTime>("Nascimento"),
                                                                                                    Nome = item.Campo<string>("Nome"),
                                                                                                    SalFamilia = item.Campo<string>("SalFamilia"),
                                                                                                    TipoDependenteeSocial = item.Campo<string>("TipoDependenteeSocial")
                                                                                                });
                }
            }

            // The parameter for the schedule query, the third and last query of this load.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var odrsHorario = ServicoDeDados.ExecutarConsulta(@"
            Select
                TipoDiaeSocial,
                HorarioeSocial
            From
                RHeSocialEventos2100Horarios
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // Each schedule row adds one entry to oEvento.Horarios. A non-empty Horarios list
            // forces MapearVinculo to emit horContratual even when weekly hours are null.
            if ((odrsHorario != null) && (odrsHorario.Count > 0)) {
                foreach (DataRow item in odrsHorario) {
                    oEvento.Horarios.Add(new EventoDeCadastramentoInicialDoVinculoHorario {
                                                                                              HorarioeSocial = item.Campo<string>("HorarioeSocial"),
                                                                                              TipoDiaeSocial = item.Campo<string>("TipoDiaeSocial")
                                                                                          });
                }
            }

            // The returned entity holds the base fields plus every column and child row read
            // above, ready for MapearEventoParaEventoDoeSocial.
            return oEvento;
        }

        /// <summary>
        /// Saves changes in two steps: the base edit, then the shared fields of this event's table.
        /// </summary>
        public override void Editar(EventoDeCadastramentoInicialDoVinculo Evento) {
            // The base edit runs first, so its work is done before the table-specific update.
            base.Editar(Evento);

            // The table name passed here is the same RHeSocialEventos2100 that ObterPorId reads
            // from.
            EditarCamposBase(Evento, "RHeSocialEventos2100");
        }

        /// <summary>
        /// Produces the complete eSocial event. The header is built inline from the entity, the
        /// application settings and the common-info service. The worker and bond blocks come from
        /// the two private mappers.
        /// </summary>
        public override EventoDoeSocialDeCadastramentoInicialDoVinculo MapearEventoParaEventoDoeSocial(EventoDeCadastramentoInicialDoVinculo Evento) {
            // Id takes the entity's EventoeSocial key. tpAmb and procEmi come from configuration,
            // and verProc from ObterAplicativoEmissor. indRetif is derived from
            // TipoOperacaoeSocial. An empty NrReciboeSocialRetificacao becomes null, so "" and
            // null give the same nrRecibo. The employer number comes from
            // ObterInscricaoEmpregador, which is given the company, the inscription type and the
            // stored number.
            var oEventoDeCadastramentoInicialDoVinculo = new EventoDoeSocialDeCadastramentoInicialDoVinculo {
                                                                                                                evtCadInicial = new eSocialEvtCadInicial {
                                                                                                                                                             Id = Evento.EventoeSocial, 
                                                                                                                                                             ideEvento = new TIdeEveTrab {
                                                                                                                                                                                             tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente, 
                                                                                                                                                                                             procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento, 
                                                                                                                                                                                             verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor(), 
                                                                                                                                                                                             indRetif = Evento.TipoOperacaoeSocial.ObterIndicativoDeOriginalOuRetificacao(), 
                                                                                                                                                                                             nrRecibo = string.IsNullOrEmpty(Evento.NrReciboeSocialRetificacao) ? null : Evento.NrReciboeSocialRetificacao
                                                                                                                                                                                         }, 
                                                                                                                                                             ideEmpregador = new TEmpregador {
                                                                                                                                                                                                 tpInsc = Evento.TipoDeInscricaoDoEmpregador, 
                                                                                                                                                                                                 nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                                                                                                                                                                                             }
                                                                                                                                                         }
                                                                            };

            // Only the two detail mappers are inside the try. A failure while building the header
            // above propagates without the wrapping message.
            try {
                oEventoDeCadastramentoInicialDoVinculo.evtCadInicial.trabalhador = MapearTrabalhador(Evento);

                // The bond block is mapped after the worker block. If MapearTrabalhador throws,
                // MapearVinculo never runs, and the catch reports the first failure.
                oEventoDeCadastramentoInicialDoVinculo.evtCadInicial.vinculo = MapearVinculo(Evento);
            } catch (Exception ex) {
                // Any exception, including InvalidOperationException from a null .Value, is
                // rethrown as a general Exception. Its message names the operation description and
                // the EventoeSocial key, and it keeps the original exception as InnerException for
                // diagnosis.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-2100 - Cadastro Inicial do Vínculo. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(),Evento.EventoeSocial), ex);
            }

            // On success the event carries the header, the worker and the bond filled in.
            return oEventoDeCadastramentoInicialDoVinculo;
        }

        #endregion
    }
}
