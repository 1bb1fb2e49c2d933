/*
 * Turns a stored worker admission event (event S-2200, per the error text) into the object tree
 * for the eSocial admission message, and reads that event back from the database. ObterPorId fills
 * a domain event in three steps: it takes the base load, then the RHeSocialEventos2200 row, then
 * the child rows for dependents and work schedules. MapearEventoParaEventoDoeSocial builds the
 * message header and then calls MapearTrabalhador and MapearVinculo, which fill the worker section
 * and the employment-link section from the same domain event. Database access and configuration go
 * through inherited members (ServicoDeDados, _configuracaoDaAplicacao,
 * _servicoDeInformacoesComuns).
 */
namespace Dados.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Repositorios
{
    using Dados.Base.Extensoes;
    using Dados.Repositorios.Eventos;
    using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Entidades;
    using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial;
    using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Repositorios;
    using Dominio.Base.Extensoes;

    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Repository for the admission event. It pairs the domain event type with its eSocial message
    /// type through the generic base. It overrides only the read, the edit and the mapping steps,
    /// and adds two private builders for the message sections.
    /// </summary>
    public class RepositorioDeAdmissaoIngressoDeTrabalhador
        : RepositorioDeEvento<EventoDeAdmissaoIngressoDeTrabalhador, EventoDoeSocialDeAdmissaoIngressoDeTrabalhador>,
          Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Repositorios.IRepositorioDeAdmissaoIngressoDeTrabalhador
    {
        /// <summary>
        /// Builds the worker section of the message from the domain event. Optional groups
        /// (documents, foreign worker, retirement) come out null when their key source field is
        /// null. Address, disability info and contact are always created, even when every source
        /// field inside them is null.
        /// </summary>
        private eSocialEvtAdmissaoTrabalhador MapearTrabalhador(EventoDeAdmissaoIngressoDeTrabalhador Evento)
        {
            // Each Specified flag here comes from the same null test as its value. For example, a
            // null EstadoCivileSocial gives estCivSpecified false, while estCiv still gets
            // whatever ConverterParaSByte returns for null.
            eSocialEvtAdmissaoTrabalhador trabalhador = new eSocialEvtAdmissaoTrabalhador()
            {
                /* Identificação do Trabalhador*/
                cpfTrab = Evento.CPF,
                nisTrab = Evento.PIS,
                nmTrab = Evento.NomeCompleto,
                sexo = Evento.Sexo,
                racaCor = Evento.RacaCoreSocial.ConverterParaSByte(),
                estCivSpecified = Evento.EstadoCivileSocial != null,
                estCiv = Evento.EstadoCivileSocial.ConverterParaSByte(),
                grauInstr = Evento.GrauInstrucaoeSocial,
                indPriEmpr = Evento.IndicPrimeiroEmprego
            };

            /* Nascimento */
            trabalhador.nascimento = new eSocialEvtAdmissaoTrabalhadorNascimento()
            {
                dtNascto = Evento.Nascimento,
                codMunic = Evento.CodigoMunicipioIBGENascimento.ConverterParaString(),
                ufSpecified = Evento.UFNascimento != null,
                uf = Evento.UFNascimento.ObterEnumeradorPeloValor<eSocialEvtAdmissaoTrabalhadorNascimentoUF>(),
                paisNascto = Evento.PaisNascimento.ToString(),
                paisNac = Evento.PaisNacionalidade.ToString(),
                nmMae = Evento.NomeMaeCompleto,
                nmPai = Evento.Pai,
            };

            /* Documentos */
            trabalhador.documentos = (Evento.NroCartTrab != null ||
                                    Evento.RegIdCivilNr != null ||
                                    Evento.Identidade != null ||
                                    Evento.RegEstrangeiroNr != null ||
                                    Evento.RegistroConselho != null ||
                                    Evento.RegistroHabilitacao != null) ? new eSocialEvtAdmissaoTrabalhadorDocumentos() : null;

            // The container exists when any of the six document numbers is non-null, but each
            // document below is built only when its number is non-empty. So NroCartTrab = "" with
            // all the others null gives a documentos object whose children are all null.
            if (trabalhador.documentos != null)
            {
                // The card is emitted only when its number has text. Series and state are copied
                // as they are, and the state string goes through ObterEnumeradorPeloValor to
                // become the enum the message type expects.
                trabalhador.documentos.CTPS = (String.IsNullOrEmpty(Evento.NroCartTrab)) ? null : new TCtps()
                {
                    nrCtps = Evento.NroCartTrab,
                    serieCtps = Evento.SerieCartTrab,
                    ufCtps = Evento.UFCartTrab.ObterEnumeradorPeloValor<TCtpsUfCtps>()
                };

                // dtExpedSpecified is set inside the initializer, but the date itself is assigned
                // below. This keeps the code from reading RegIdCivilDE.Value when the date is
                // null, which would throw.
                trabalhador.documentos.RIC = (String.IsNullOrEmpty(Evento.RegIdCivilNr)) ? null : new TRic()
                {
                    nrRic = Evento.RegIdCivilNr,
                    orgaoEmissor = Evento.RegIdCivilOE,
                    dtExpedSpecified = Evento.RegIdCivilDE.HasValue,
                };
                // Both checks are needed: RIC is null when the number is empty, and the date is
                // copied only when its flag says it exists.
                if (trabalhador.documentos.RIC != null && trabalhador.documentos.RIC.dtExpedSpecified)
                    trabalhador.documentos.RIC.dtExped = Evento.RegIdCivilDE.Value;

                // Same pattern as RIC: the identity document is built only from a non-empty
                // number, and its issue-date flag follows DataIdentidade.HasValue.
                trabalhador.documentos.RG = (String.IsNullOrEmpty(Evento.Identidade)) ? null : new TRg()
                {
                    nrRg = Evento.Identidade,
                    orgaoEmissor = Evento.OrgaoEmissor,
                    dtExpedSpecified = Evento.DataIdentidade.HasValue
                };
                // The date is copied only after the null and flag checks, so a missing
                // DataIdentidade leaves dtExped at its default and the flag false.
                if (trabalhador.documentos.RG != null && trabalhador.documentos.RG.dtExpedSpecified)
                    trabalhador.documentos.RG.dtExped = Evento.DataIdentidade.Value;

                // Foreign registration follows the same pattern, keyed on RegEstrangeiroNr and
                // dated by RegEstrangeiroDE.
                trabalhador.documentos.RNE = (String.IsNullOrEmpty(Evento.RegEstrangeiroNr)) ? null : new TRne()
                {
                    nrRne = Evento.RegEstrangeiroNr,
                    orgaoEmissor = Evento.RegEstrangeiroOE,
                    dtExpedSpecified = Evento.RegEstrangeiroDE.HasValue
                };
                // The same guard as the other documents: there is no read of .Value unless RNE
                // exists and has a date.
                if (trabalhador.documentos.RNE != null && trabalhador.documentos.RNE.dtExpedSpecified)
                    trabalhador.documentos.RNE.dtExped = Evento.RegEstrangeiroDE.Value;

                // The professional-council document sets dtValidSpecified to false, so no validity
                // date is ever supplied for it. Only the issue date, from DataRegistro, can be
                // set.
                trabalhador.documentos.OC = (String.IsNullOrEmpty(Evento.RegistroConselho)) ? null : new TOc()
                {
                    nrOc = Evento.RegistroConselho,
                    orgaoEmissor = Evento.ConselhoClasse,
                    dtExpedSpecified = Evento.DataRegistro.HasValue,
                    dtValidSpecified = false
                };
                // DataRegistro is copied only when the OC object exists and its flag is set.
                if (trabalhador.documentos.OC != null && trabalhador.documentos.OC.dtExpedSpecified)
                    trabalhador.documentos.OC.dtExped = Evento.DataRegistro.Value;

                // The driver licence is built when RegistroHabilitacao has text. dtPriHabSpecified
                // is always false, and the issue date is handled below through its flag.
                trabalhador.documentos.CNH = (String.IsNullOrEmpty(Evento.RegistroHabilitacao)) ? null : new TCnh()
                {
                    nrRegCnh = Evento.RegistroHabilitacao,
                    dtExpedSpecified = Evento.ExpedicaoHabilitacao.HasValue,
                    ufCnh = Evento.UFHabilitacao.ObterEnumeradorPeloValor<TCnhUfCnh>(),
                    dtValid = Evento.ValidadeHabilitacao.Value,
                    dtPriHabSpecified = false,
                    categoriaCnh = Evento.CategoriaHabilitacao
                };
                // ExpedicaoHabilitacao is read only when the licence exists and its flag is true.
                if (trabalhador.documentos.CNH != null && trabalhador.documentos.CNH.dtExpedSpecified)
                    trabalhador.documentos.CNH.dtExped = Evento.ExpedicaoHabilitacao.Value;
            }


            /* Endereço */
            trabalhador.endereco = new eSocialEvtAdmissaoTrabalhadorEndereco();

            // Picks the address shape. A null PaisResidencia, or the value 105, leads to the
            // TEnderecoBrasil branch with street type, CEP, municipality and state. Any other
            // country code, for example 239, leads to TEnderecoExterior with country, city and
            // postal code. Both shapes are stored in the same Item property.
            if (Evento.PaisResidencia != null && Evento.PaisResidencia != 105)
                trabalhador.endereco.Item = new TEnderecoExterior()
                {
                    paisResid = Evento.PaisResidencia.ConverterParaString(),
                    dscLograd = Evento.DescricaoLogradouro,
                    nrLograd = Evento.NroLogradouro,
                    complemento = Evento.ComplementoLogradouro,
                    bairro = Evento.BairroLogradouro,
                    nmCid = Evento.Cidade,
                    codPostal = Evento.CEPLogradouro
                };
            else
                trabalhador.endereco.Item = new TEnderecoBrasil()
                {
                    tpLograd = Evento.TipoLogradouro,
                    dscLograd = Evento.DescricaoLogradouro,
                    nrLograd = Evento.NroLogradouro,
                    complemento = Evento.ComplementoLogradouro,
                    bairro = Evento.BairroLogradouro,
                    cep = Evento.CEPLogradouro,
                    codMunic = Evento.CodigoMunicipioIBGE.ConverterParaString(),
                    uf = Evento.UF.ObterEnumeradorPeloValor<TEnderecoBrasilUF>()
                };

            /* Trabalhador Estrangeiro */
            trabalhador.trabEstrangeiro = (Evento.DataChegadaBrasil == null) ? null : new TTrabEstrang()
                {
                    dtChegada = Evento.DataChegadaBrasil.Value,
                    classTrabEstrang = Evento.ClasTrabEstrangeiro.ConverterParaSByte(),
                    casadoBr = Evento.CasadoComBrasileiro,
                    filhosBr = Evento.FilhosBrasileiros,
                };


            /* Informação de Deficiência */
            trabalhador.infoDeficiencia = new eSocialEvtAdmissaoTrabalhadorInfoDeficiencia()
            {
                defFisica = Evento.DefMotoraeSocial,
                defVisual = Evento.DefVisualeSocial,
                defAuditiva = Evento.DefAuditivaeSocial,
                defMental = Evento.DefMentaleSocial,
                defIntelectual = Evento.DefIntelectualeSocial,
                reabReadap = Evento.BenefReabilitado,
                infoCota = Evento.CotaPessoaDefReab
            };

            /* Dependentes */
            if (Evento.Dependentes.Count > 0)
            {
                // Each dependent on the domain event becomes one TDependente, added in the same
                // order as Evento.Dependentes. The Count guard skips the loop when the list is
                // empty.
                foreach (EventoDeAdmissaoIngressoDeTrabalhadorDependente dependente in Evento.Dependentes)
                {
                    // Field-for-field copy: the dependent type code, name, birth date and CPF,
                    // plus the four indicator strings (income tax, family allowance, health plan,
                    // unable to work).
                    trabalhador.dependente.Add(new TDependente()
                    {
                        tpDep = dependente.TipoDependenteeSocial,
                        nmDep = dependente.Nome,
                        dtNascto = dependente.Nascimento,
                        cpfDep = dependente.CPF,
                        depIRRF = dependente.DependenteIRF,
                        depSF = dependente.SalFamilia,
                        depPlan = dependente.DepPlanoPrivadoSaude,
                        incTrab = dependente.DepIncapazParaTrab
                    });
                }
            }

            /* Aposentadoria */
            trabalhador.aposentadoria = (Evento.AposentadoeSocial == null) ? null : new eSocialEvtAdmissaoTrabalhadorAposentadoria()
                {
                    trabAposent = Evento.AposentadoeSocial
                };

            /* Contatos do Trabalhador */
            trabalhador.contato = new TContato()
            {
                fonePrinc = Evento.Telefone,
                foneAlternat = Evento.TelefoneCelular,
                emailPrinc = Evento.EMail,
                emailAlternat = Evento.EMailCorporativo
            };

            // The returned object always has endereco, infoDeficiencia and contato set.
            // documentos, trabEstrangeiro and aposentadoria may be null as described above.
            return trabalhador;
        }

        /// <summary>
        /// Builds the employment-link section: the registration header, the regime-specific block
        /// (chosen by TipoRegimeTrab), the contract data, the work location, hours, union, court
        /// permit and the optional succession from a previous employer.
        /// </summary>
        private eSocialEvtAdmissaoVinculo MapearVinculo(EventoDeAdmissaoIngressoDeTrabalhador Evento)
        {
            // The header fields are copied straight from the event. The regime and social-security
            // type strings are turned into sbyte codes by ConverterParaSByte.
            eSocialEvtAdmissaoVinculo vinculo = new eSocialEvtAdmissaoVinculo()
            {
                matricula = Evento.MatriculaeSocial,
                tpRegTrab = Evento.TipoRegimeTrab.ConverterParaSByte(),
                tpRegPrev = Evento.TipoRegimePrev.ConverterParaSByte(),
                nrRecInfPrelim = Evento.NrReciboeSocialRetificacao
            };

            /* Informações do Regime Trabalhista */
            vinculo.infoRegimeTrab = new eSocialEvtAdmissaoVinculoInfoRegimeTrab();
            // The string "1" selects the InfoCeletista block. Any other value, including null,
            // goes to the InfoEstatutario block, so only one of the two is ever set on Item.
            if (Evento.TipoRegimeTrab == "1")
            {
                // Celetista block. DataAdmissao is read with .Value, so this branch expects an
                // admission date. For FGTS, when DataOpcaoFGTS is null, the flag is false and the
                // date is filled with DateTime.Now, so the property still holds a value. The
                // temporary-work group appears only when MotivoContratTrabTemp is non-null. The
                // apprentice group appears only when TipoInscrEmpregAprendiz is non-null. Inside
                // the temporary-work group, the linked establishment depends on
                // TipoInscrEstabTrabTemp.
                vinculo.infoRegimeTrab.Item = new eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoCeletista()
                {
                    dtAdm = Evento.DataAdmissao.Value,
                    tpAdmissao = Evento.TipoAdmissao.ConverterParaSByte(),
                    indAdmissao = Evento.IndicativoAdmissao.ConverterParaSByte(),
                    tpRegJor = Evento.TipoRegimeJornada.ConverterParaSByte(),
                    natAtividade = Evento.NaturezaAtividade.ConverterParaSByte(),
                    dtBase = Evento.MesDissidio.ConverterParaSByte(),
                    cnpjSindCategProf = Evento.InscricaoSindicalCategProf,
                    FGTS = new TFgts()
                    {
                        opcFGTS = Evento.OptanteFGTSeSocial,
                        dtOpcFGTSSpecified = Evento.DataOpcaoFGTS.HasValue,
                        dtOpcFGTS = (!Evento.DataOpcaoFGTS.HasValue)?DateTime.Now: Evento.DataOpcaoFGTS.Value
                    },

                    trabTemporario = (Evento.MotivoContratTrabTemp == null) ? null : new eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoCeletistaTrabTemporario()
                        {
                            hipLeg = Evento.MotivoContratTrabTemp.ConverterParaSByte(),
                            justContr = Evento.FatoJustContrTrabTemp,
                            tpInclContr = Evento.TipoInclContrTrabTemp.ConverterParaSByte(),
                            ideTomadorServ = new eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTomadorServ()
                            {
                                tpInsc = Evento.TipoInscricaoTomadorServico.ConverterParaSByte(),
                                nrInsc = Evento.InscricaoTomadorServico,

                                ideEstabVinc = (Evento.TipoInscrEstabTrabTemp == null) ? null : new eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTomadorServIdeEstabVinc()
                                {
                                    tpInsc = Evento.TipoInscrEstabTrabTemp.ConverterParaSByte(),
                                    nrInsc = Evento.InscricaoEstabTrabTemp,
                                }
                            },
                            ideTrabSubstituido = (Evento.CPFTrabSubstituido == null) ? null : new List<eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTrabSubstituido>()
                              {
                                  new eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoCeletistaTrabTemporarioIdeTrabSubstituido()
                                  {
                                      // A single substituted-worker CPF is wrapped in a one-item
                                      // list, since the message type holds a list. A null CPF
                                      // gives a null list, not an empty one.
                                      cpfTrabSubst = Evento.CPFTrabSubstituido
                                  }
                              }
                        },

                    aprend = (Evento.TipoInscrEmpregAprendiz == null) ? null : new eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoCeletistaAprend()
                    {
                        tpInsc = Evento.TipoInscrEmpregAprendiz.ConverterParaSByte(),
                        nrInsc = Evento.InscricaoEmpregAprendiz
                    }
                };
            }
            else
            {
                // Statutory block. The appointment, tenure and start dates are read with .Value,
                // so all three must be present on this path. tpPlanRPSpecified follows the null
                // test on EstatutarioTipoPlano. The court-decision group appears only when
                // EstatutarioNrProcJud is non-null.
                vinculo.infoRegimeTrab.Item = new eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoEstatutario()
                {
                    indProvim = Evento.EstatutarioIndProvim.ConverterParaSByte(),
                    tpProv = Evento.EstatutarioTipoProvim.ConverterParaSByte(),
                    dtNomeacao = Evento.EstatutarioDataNomeacao.Value,
                    dtPosse = Evento.EstatutarioDataPosse.Value,
                    dtExercicio = Evento.EstatutarioDataExercicio.Value,
                    tpPlanRPSpecified = Evento.EstatutarioTipoPlano != null,
                    tpPlanRP = Evento.EstatutarioTipoPlano.ConverterParaSByte(),
                    infoDecJud = (Evento.EstatutarioNrProcJud == null) ? null : new eSocialEvtAdmissaoVinculoInfoRegimeTrabInfoEstatutarioInfoDecJud()
                    {
                        nrProcJud = Evento.EstatutarioNrProcJud
                    },
                };
            }

            /* Informações do Contrato de Trabalho */
            vinculo.infoContrato = new TDadosContrato()
            {
                codCargo = Evento.CargoeSocial,
                codFuncao = Evento.FuncaoeSocial,
                codCateg = Evento.CategoriaTrabalhador,
                codCarreira = Evento.CarreiraPublicaeSocial,
                dtIngrCarrSpecified = Evento.IngressoCarreiraPublica.HasValue,
                remuneracao = new TRemun()
                {
                    vrSalFx = Evento.SalarioContratual,
                    undSalFixo = Evento.TipoSalarioeSocial.ConverterParaSByte(),
                    dscSalVar = Evento.DescricaoSalarioVariavel
                },
                duracao = new TDadosContratoDuracao()
                {
                    tpContr = Evento.TipoContratoeSocial.ConverterParaSByte(),
                    dtTermSpecified = Evento.DataTermino.HasValue
                }
            };
            // The public-career entry date is assigned after construction, under its flag, so a
            // null IngressoCarreiraPublica is never dereferenced.
            if (vinculo.infoContrato.dtIngrCarrSpecified)
                vinculo.infoContrato.dtIngrCarr = Evento.IngressoCarreiraPublica.Value;
            // The end date is copied only when DataTermino has a value. Otherwise dtTermSpecified
            // stays false and dtTerm keeps its default.
            if (vinculo.infoContrato.duracao.dtTermSpecified)
                vinculo.infoContrato.duracao.dtTerm = Evento.DataTermino.Value;

            // The general location appears only with TipoInscricaoLocTrab. The household address
            // appears only with TipoLogradouroLocTrabDom. The household CEP is stored as a number
            // and padded to eight digits, so 1310100 becomes "01310100", and null stays null.
            vinculo.infoContrato.localTrabalho = new TDadosContratoLocalTrabalho()
            {
                localTrabGeral = (Evento.TipoInscricaoLocTrab == null) ? null : new TLocalTrab()
                {
                    tpInsc = Evento.TipoInscricaoLocTrab.ConverterParaSByte(),
                    nrInsc = Evento.InscricaoLocTrab
                },

                localTrabDom = (Evento.TipoLogradouroLocTrabDom == null) ? null : new TEnderecoBrasil()
                {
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


            // The hours group is null only when there are no weekly hours and no schedule rows. If
            // either exists, the group is created. qtdHrsSem uses GetValueOrDefault, so with null
            // hours it holds 0 and its flag is false.
            vinculo.infoContrato.horContratual = (Evento.HorasSemanaiseSocial == null && Evento.Horarios.Count == 0) ? null : new TDadosContratoHorContratual()
            {
                qtdHrsSemSpecified = Evento.HorasSemanaiseSocial.HasValue,
                qtdHrsSem = Evento.HorasSemanaiseSocial.GetValueOrDefault(),
                tpJornada = Evento.TipoJornadaeSocial.ConverterParaSByte(),
                dscTpJorn = Evento.DescricaoTipoJornada,
                tmpParc = Evento.RegimeTempoParcial
            };
            // Reaching this block means Horarios is not empty, so the condition above has already
            // created horContratual and the dereference below has an object to work on.
            if (Evento.Horarios.Count > 0)
            {
                // A fresh list is assigned before the loop, so the schedule entries are exactly
                // the rows of Evento.Horarios.
                vinculo.infoContrato.horContratual.horario = new List<THorario>();
                // One THorario per schedule row, in list order. The day type becomes an sbyte code
                // and the schedule code is copied as text.
                foreach (EventoDeAdmissaoIngressoDeTrabalhadorHorario horario in Evento.Horarios)
                {
                    vinculo.infoContrato.horContratual.horario.Add(new THorario()
                    {
                        dia = horario.TipoDiaeSocial.ConverterParaSByte(),
                        codHorContrat = horario.HorarioeSocial
                    });
                }
            }
            // The worker's union registration becomes a one-item list. A null
            // InscricaoSindicaleSocial leaves filiacaoSindical null.
            vinculo.infoContrato.filiacaoSindical = (Evento.InscricaoSindicaleSocial == null) ? null : new List<TDadosContratoFiliacaoSindical>()
            {
                new TDadosContratoFiliacaoSindical()
                {
                    cnpjSindTrab = Evento.InscricaoSindicaleSocial
                }
            }
            ;
            // The court-permit group is created only when NrProcMenoreseSocial is non-null, and it
            // holds just that process number.
            vinculo.infoContrato.alvaraJudicial = (Evento.NrProcMenoreseSocial == null) ? null : new TDadosContratoAlvaraJudicial()
            {
                nrProcJud = Evento.NrProcMenoreseSocial
            };

            /* Sucessão de Vínculo Trabalhista */
            vinculo.sucessaoVinc = (Evento.InscricaoEmprAnter == null) ? null : new eSocialEvtAdmissaoVinculoSucessaoVinc()
            {
                cnpjEmpregAnt = Evento.InscricaoEmprAnter,
                matricAnt = Evento.MatriculaEmprAnter,
                dtIniVinculo = Evento.DataAdmEmprAnter.Value,
            };
            // The leave information can only hang under the succession group. It is built only
            // when the succession exists and DataInicioAfastamento is non-null. Note that the
            // succession group itself reads DataAdmEmprAnter.Value whenever InscricaoEmprAnter is
            // non-null.
            if (vinculo.sucessaoVinc != null)
                vinculo.sucessaoVinc.afastamento = (Evento.DataInicioAfastamento == null) ? null : new eSocialEvtAdmissaoVinculoSucessaoVincAfastamento()
                {
                    dtIniAfast = Evento.DataInicioAfastamento.Value,
                    codMotAfast = Evento.MotivoAfastamentoeSocial
                };

            // The regime block and infoContrato are always set on the returned link. The optional
            // groups are null when their key source field is null.
            return vinculo;
        }

        /// <summary>
        /// Loads the full admission event for one event id. The base call supplies the shared event
        /// fields, and this method then overwrites the S-2200-specific properties and appends
        /// dependents and schedules from their own tables.
        /// </summary>
        public override EventoDeAdmissaoIngressoDeTrabalhador ObterPorId(String EventoeSocial)
        {
            // The instance returned by the base load is the one filled in below and returned, so
            // any fields the base already set stay unless assigned again here.
            EventoDeAdmissaoIngressoDeTrabalhador Evento = base.ObterPorId(EventoeSocial);

            // The parameter is registered before running the query whose text refers to
            // :EventoeSocial. Each of the three queries in this method is preceded by its own
            // registration.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Reads the event's row from RHeSocialEventos2200 and keeps only the first row. If no
            // row matches, indexing Rows[0] throws, so the event must already have a row in this
            // table.
            System.Data.DataRow registro = ServicoDeDados.ExecutarConsulta(@"
            Select
                NrReciboeSocialRetificacao,
                CPF,
                PIS,
                NomeCompleto,
                Sexo,
                RacaCoreSocial,
                EstadoCivileSocial,
                GrauInstrucaoeSocial,
                IndicPrimeiroEmprego,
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
                NrReciboeSocialRetificacao,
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
                CPFTrabSubstituido, 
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
                MotivoAfastamentoeSocial                
            From
                RHeSocialEventos2200
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];

            // From here each column is copied into the property of the same name. Most are
            // nullable types (String, DateTime?, int?, decimal?), so empty columns can come
            // through as null, which the mapping methods test for.
            Evento.NrReciboeSocialRetificacao = registro.Campo<String>("NrReciboeSocialRetificacao");
            Evento.CPF = registro.Campo<String>("CPF");
            Evento.PIS = registro.Campo<String>("PIS");
            Evento.NomeCompleto = registro.Campo<String>("NomeCompleto");
            Evento.Sexo = registro.Campo<String>("Sexo");
            Evento.RacaCoreSocial = registro.Campo<String>("RacaCoreSocial");
            Evento.EstadoCivileSocial = registro.Campo<String>("EstadoCivileSocial");
            Evento.GrauInstrucaoeSocial = registro.Campo<String>("GrauInstrucaoeSocial");
            Evento.IndicPrimeiroEmprego = registro.Campo<String>("IndicPrimeiroEmprego");
            // The birth date is read as a non-nullable DateTime, like the dependent birth date
            // below, so this column is expected to always hold a value.
            Evento.Nascimento = registro.Campo<DateTime>("Nascimento");
            // The municipality code is read as an int? and turned back into a string by
            // ConverterParaString when the message is built.
            Evento.CodigoMunicipioIBGENascimento = registro.Campo<int?>("CodigoMunicipioIBGENascimento");
            Evento.UFNascimento = registro.Campo<String>("UFNascimento");
            // The birth and nationality country codes are non-nullable ints. The mapping writes
            // them into the message with ToString.
            Evento.PaisNascimento = registro.Campo<int>("PaisNascimento");
            Evento.PaisNacionalidade = registro.Campo<int>("PaisNacionalidade");
            Evento.NomeMaeCompleto = registro.Campo<String>("NomeMaeCompleto");
            Evento.Pai = registro.Campo<String>("Pai");
            Evento.NroCartTrab = registro.Campo<String>("NroCartTrab");
            Evento.SerieCartTrab = registro.Campo<String>("SerieCartTrab");
            Evento.UFCartTrab = registro.Campo<String>("UFCartTrab");
            Evento.RegIdCivilNr = registro.Campo<String>("RegIdCivilNr");
            Evento.RegIdCivilOE = registro.Campo<String>("RegIdCivilOE");
            // This nullable date later drives dtExpedSpecified for the civil identity document. A
            // null here means no issue date is sent.
            Evento.RegIdCivilDE = registro.Campo<DateTime?>("RegIdCivilDE");
            Evento.Identidade = registro.Campo<String>("Identidade");
            Evento.OrgaoEmissor = registro.Campo<String>("OrgaoEmissor");
            Evento.DataIdentidade = registro.Campo<DateTime?>("DataIdentidade");
            Evento.RegEstrangeiroNr = registro.Campo<String>("RegEstrangeiroNr");
            Evento.RegEstrangeiroOE = registro.Campo<String>("RegEstrangeiroOE");
            Evento.RegEstrangeiroDE = registro.Campo<DateTime?>("RegEstrangeiroDE");
            Evento.RegistroConselho = registro.Campo<String>("RegistroConselho");
            Evento.ConselhoClasse = registro.Campo<String>("ConselhoClasse");
            Evento.DataRegistro = registro.Campo<DateTime?>("DataRegistro");
            Evento.RegistroHabilitacao = registro.Campo<String>("RegistroHabilitacao");
            Evento.ExpedicaoHabilitacao = registro.Campo<DateTime?>("ExpedicaoHabilitacao");
            Evento.UFHabilitacao = registro.Campo<String>("UFHabilitacao");
            Evento.ValidadeHabilitacao = registro.Campo<DateTime?>("ValidadeHabilitacao");
            Evento.CategoriaHabilitacao = registro.Campo<String>("CategoriaHabilitacao");
            Evento.TipoLogradouro = registro.Campo<String>("TipoLogradouro");
            Evento.DescricaoLogradouro = registro.Campo<String>("DescricaoLogradouro");
            Evento.NroLogradouro = registro.Campo<String>("NroLogradouro");
            Evento.ComplementoLogradouro = registro.Campo<String>("ComplementoLogradouro");
            Evento.BairroLogradouro = registro.Campo<String>("BairroLogradouro");
            // The home CEP is read as text and copied to cep unchanged, unlike the household-work
            // CEP, which is numeric and padded.
            Evento.CEPLogradouro = registro.Campo<String>("CEPLogradouro");
            Evento.CodigoMunicipioIBGE = registro.Campo<int?>("CodigoMunicipioIBGE");
            Evento.UF = registro.Campo<String>("UF");
            // PaisResidencia decides between the Brazilian and the foreign address shapes in
            // MapearTrabalhador, so a null here leads to the Brazilian one.
            Evento.PaisResidencia = registro.Campo<int?>("PaisResidencia");
            Evento.Cidade = registro.Campo<String>("Cidade");
            Evento.DataChegadaBrasil = registro.Campo<DateTime?>("DataChegadaBrasil");
            Evento.ClasTrabEstrangeiro = registro.Campo<String>("ClasTrabEstrangeiro");
            Evento.CasadoComBrasileiro = registro.Campo<String>("CasadoComBrasileiro");
            Evento.FilhosBrasileiros = registro.Campo<String>("FilhosBrasileiros");
            Evento.DefMotoraeSocial = registro.Campo<String>("DefMotoraeSocial");
            Evento.DefVisualeSocial = registro.Campo<String>("DefVisualeSocial");
            Evento.DefAuditivaeSocial = registro.Campo<String>("DefAuditivaeSocial");
            Evento.DefMentaleSocial = registro.Campo<String>("DefMentaleSocial");
            Evento.DefIntelectualeSocial = registro.Campo<String>("DefIntelectualeSocial");
            Evento.BenefReabilitado = registro.Campo<String>("BenefReabilitado");
            Evento.CotaPessoaDefReab = registro.Campo<String>("CotaPessoaDefReab");
            Evento.AposentadoeSocial = registro.Campo<String>("AposentadoeSocial");
            Evento.Telefone = registro.Campo<String>("Telefone");
            Evento.TelefoneCelular = registro.Campo<String>("TelefoneCelular");
            Evento.EMail = registro.Campo<String>("EMail");
            Evento.EMailCorporativo = registro.Campo<String>("EMailCorporativo");
            Evento.MatriculaeSocial = registro.Campo<String>("MatriculaeSocial");
            // This string chooses the celetista block (when it is "1") or the statutory block in
            // MapearVinculo.
            Evento.TipoRegimeTrab = registro.Campo<String>("TipoRegimeTrab");
            Evento.TipoRegimePrev = registro.Campo<String>("TipoRegimePrev");
            // The admission date is nullable here, but the celetista branch reads it with .Value.
            Evento.DataAdmissao = registro.Campo<DateTime?>("DataAdmissao");
            Evento.TipoAdmissao = registro.Campo<String>("TipoAdmissao");
            Evento.IndicativoAdmissao = registro.Campo<String>("IndicativoAdmissao");
            Evento.TipoRegimeJornada = registro.Campo<String>("TipoRegimeJornada");
            Evento.NaturezaAtividade = registro.Campo<String>("NaturezaAtividade");
            Evento.MesDissidio = registro.Campo<String>("MesDissidio");
            Evento.InscricaoSindicalCategProf = registro.Campo<String>("InscricaoSindicalCategProf");
            Evento.OptanteFGTSeSocial = registro.Campo<String>("OptanteFGTSeSocial");
            // A null FGTS option date leads to dtOpcFGTSSpecified false, with DateTime.Now placed
            // in the date field.
            Evento.DataOpcaoFGTS = registro.Campo<DateTime?>("DataOpcaoFGTS");
            Evento.MotivoContratTrabTemp = registro.Campo<String>("MotivoContratTrabTemp");
            Evento.FatoJustContrTrabTemp = registro.Campo<String>("FatoJustContrTrabTemp");
            Evento.TipoInclContrTrabTemp = registro.Campo<String>("TipoInclContrTrabTemp");
            Evento.TipoInscricaoTomadorServico = registro.Campo<String>("TipoInscricaoTomadorServico");
            Evento.InscricaoTomadorServico = registro.Campo<String>("InscricaoTomadorServico");
            Evento.TipoInscrEstabTrabTemp = registro.Campo<String>("TipoInscrEstabTrabTemp");
            Evento.InscricaoEstabTrabTemp = registro.Campo<String>("InscricaoEstabTrabTemp");
            Evento.CPFTrabSubstituido = registro.Campo<String>("CPFTrabSubstituido");
            Evento.TipoInscrEmpregAprendiz = registro.Campo<String>("TipoInscrEmpregAprendiz");
            Evento.InscricaoEmpregAprendiz = registro.Campo<String>("InscricaoEmpregAprendiz");
            Evento.EstatutarioIndProvim = registro.Campo<String>("EstatutarioIndProvim");
            Evento.EstatutarioTipoProvim = registro.Campo<String>("EstatutarioTipoProvim");
            Evento.EstatutarioDataNomeacao = registro.Campo<DateTime?>("EstatutarioDataNomeacao");
            Evento.EstatutarioDataPosse = registro.Campo<DateTime?>("EstatutarioDataPosse");
            Evento.EstatutarioDataExercicio = registro.Campo<DateTime?>("EstatutarioDataExercicio");
            Evento.EstatutarioTipoPlano = registro.Campo<String>("EstatutarioTipoPlano");
            Evento.EstatutarioNrProcJud = registro.Campo<String>("EstatutarioNrProcJud");
            Evento.CargoeSocial = registro.Campo<String>("CargoeSocial");
            Evento.FuncaoeSocial = registro.Campo<String>("FuncaoeSocial");
            Evento.CategoriaTrabalhador = registro.Campo<String>("CategoriaTrabalhador");
            Evento.CarreiraPublicaeSocial = registro.Campo<String>("CarreiraPublicaeSocial");
            Evento.IngressoCarreiraPublica = registro.Campo<DateTime?>("IngressoCarreiraPublica");
            // The contractual salary is read as a non-nullable Decimal and copied straight into
            // vrSalFx.
            Evento.SalarioContratual = registro.Campo<Decimal>("SalarioContratual");
            Evento.TipoSalarioeSocial = registro.Campo<String>("TipoSalarioeSocial");
            Evento.DescricaoSalarioVariavel = registro.Campo<String>("DescricaoSalarioVariavel");
            Evento.TipoContratoeSocial = registro.Campo<String>("TipoContratoeSocial");
            Evento.DataTermino = registro.Campo<DateTime?>("DataTermino");
            Evento.TipoInscricaoLocTrab = registro.Campo<String>("TipoInscricaoLocTrab");
            Evento.InscricaoLocTrab = registro.Campo<String>("InscricaoLocTrab");
            Evento.TipoLogradouroLocTrabDom = registro.Campo<String>("TipoLogradouroLocTrabDom");
            Evento.DescricaoLogradouroLocTrabDom = registro.Campo<String>("DescricaoLogradouroLocTrabDom");
            Evento.NroLogradouroLocTrabDom = registro.Campo<String>("NroLogradouroLocTrabDom");
            Evento.ComplLogradouroLocTrabDom = registro.Campo<String>("ComplLogradouroLocTrabDom");
            Evento.BairroLogradouroLocTrabDom = registro.Campo<String>("BairroLogradouroLocTrabDom");
            // The household-work CEP is numeric here, which is why the mapping formats it with
            // "00000000" to restore leading zeros.
            Evento.CEPLogradouroLocTrabDom = registro.Campo<int?>("CEPLogradouroLocTrabDom");
            Evento.CodigoMunicipioIBGELocTrabDom = registro.Campo<int?>("CodigoMunicipioIBGELocTrabDom");
            Evento.UFLocTrabDom = registro.Campo<String>("UFLocTrabDom");
            // The weekly hours are nullable. Null, together with no schedule rows, makes the whole
            // hours group null.
            Evento.HorasSemanaiseSocial = registro.Campo<decimal?>("HorasSemanaiseSocial");
            Evento.TipoJornadaeSocial = registro.Campo<String>("TipoJornadaeSocial");
            Evento.DescricaoTipoJornada = registro.Campo<String>("DescricaoTipoJornada");
            Evento.RegimeTempoParcial = registro.Campo<String>("RegimeTempoParcial");
            Evento.InscricaoSindicaleSocial = registro.Campo<String>("InscricaoSindicaleSocial");
            Evento.NrProcMenoreseSocial = registro.Campo<String>("NrProcMenoreseSocial");
            Evento.InscricaoEmprAnter = registro.Campo<String>("InscricaoEmprAnter");
            Evento.MatriculaEmprAnter = registro.Campo<String>("MatriculaEmprAnter");
            Evento.DataAdmEmprAnter = registro.Campo<DateTime?>("DataAdmEmprAnter");
            Evento.DataInicioAfastamento = registro.Campo<DateTime?>("DataInicioAfastamento");
            Evento.MotivoAfastamentoeSocial = registro.Campo<String>("MotivoAfastamentoeSocial");

            // The parameter is registered again before the dependents query, which uses the same
            // :EventoeSocial placeholder.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Reads every dependent row linked to the event. All rows are kept, not just the
            // first.
            System.Data.DataRowCollection registrosDependente = ServicoDeDados.ExecutarConsulta(@"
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
                RHeSocialEventos2200Dependente
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;
            // Guards against a null or empty row collection, so an event with no dependents adds
            // nothing.
            if (registrosDependente != null && registrosDependente.Count > 0)
            {
                // Each dependent row becomes one domain dependent, in the order the query returns
                // them.
                foreach (System.Data.DataRow registroDependente in registrosDependente)
                {
                    // The rows are appended to Evento.Dependentes, so any entries already put
                    // there by the base load would remain in front of them.
                    Evento.Dependentes.Add(new EventoDeAdmissaoIngressoDeTrabalhadorDependente()
                    {
                        CPF = registroDependente.Campo<String>("CPF"),
                        DependenteIRF = registroDependente.Campo<String>("DependenteIRF"),
                        DepIncapazParaTrab = registroDependente.Campo<String>("DepIncapazParaTrab"),
                        DepPlanoPrivadoSaude = registroDependente.Campo<String>("DepPlanoPrivadoSaude"),
                        Nascimento = registroDependente.Campo<DateTime>("Nascimento"),
                        Nome = registroDependente.Campo<String>("Nome"),
                        SalFamilia = registroDependente.Campo<String>("SalFamilia"),
                        TipoDependenteeSocial = registroDependente.Campo<String>("TipoDependenteeSocial")
                    });
                }
            }

            // A separate registration of the same parameter precedes the schedule query.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Reads the weekly schedule rows for the event from RHeSocialEventos2200Horarios.
            System.Data.DataRowCollection registrosHorario = ServicoDeDados.ExecutarConsulta(@"
            Select
                TipoDiaeSocial,
                HorarioeSocial
            From
                RHeSocialEventos2200Horarios
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;
            // With no schedule rows, Horarios is left as loaded. MapearVinculo then builds no
            // horario list, and it builds no hours group at all if the weekly hours are null as
            // well.
            if (registrosHorario != null && registrosHorario.Count > 0)
            {
                foreach (System.Data.DataRow registroHorario in registrosHorario)
                {
                    // Each row gives one schedule entry: a day-type code and a schedule code, both
                    // kept as strings until the mapping.
                    Evento.Horarios.Add(new EventoDeAdmissaoIngressoDeTrabalhadorHorario()
                    {
                        HorarioeSocial = registroHorario.Campo<String>("HorarioeSocial"),
                        TipoDiaeSocial = registroHorario.Campo<String>("TipoDiaeSocial")
                    });
                }
            }

            // The returned event now holds the base fields, the S-2200 row fields, and the
            // appended dependents and schedules.
            return Evento;
        }

        /// <summary>
        /// Saving runs the inherited edit first, then EditarCamposBase for the RHeSocialEventos2200
        /// table, the same table ObterPorId reads from.
        /// </summary>
        public override void Editar(EventoDeAdmissaoIngressoDeTrabalhador Evento)
        {
            base.Editar(Evento);

            // The table name passed here must match the one the read query uses, or edits and
            // reads would touch different tables.
            EditarCamposBase(Evento, "RHeSocialEventos2200");
        }

        /// <summary>
        /// Builds the full eSocial admission message. The event id and header come first, then the
        /// worker and link sections come from the private builders.
        /// </summary>
        public override EventoDoeSocialDeAdmissaoIngressoDeTrabalhador MapearEventoParaEventoDoeSocial(EventoDeAdmissaoIngressoDeTrabalhador Evento)
        {
            // The environment and emission process come from configuration, and the emitter
            // version and employer registration from the common-info service. nrRecibo is null
            // when NrReciboeSocialRetificacao is null or empty, and the receipt text otherwise.
            // indRetif is derived from TipoOperacaoeSocial.
            EventoDoeSocialDeAdmissaoIngressoDeTrabalhador eventoDoeSocial = new EventoDoeSocialDeAdmissaoIngressoDeTrabalhador()
            {
                evtAdmissao = new eSocialEvtAdmissao()
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeEveTrab()
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor(),
                        indRetif = Evento.TipoOperacaoeSocial.ObterIndicativoDeOriginalOuRetificacao(),
                        nrRecibo = String.IsNullOrEmpty(Evento.NrReciboeSocialRetificacao) ? null : Evento.NrReciboeSocialRetificacao
                    },
                    ideEmpregador = new TEmpregador()
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    }
                }
            };

            // Any exception thrown while building either section is caught here.
            try
            {
                // Trabalhador / Vínculo
                eventoDoeSocial.evtAdmissao.trabalhador = MapearTrabalhador(Evento);
                // The link section is built after the worker section, so a failure in the worker
                // mapping means the link mapping never runs.
                eventoDoeSocial.evtAdmissao.vinculo = MapearVinculo(Evento);
            }
            catch (System.Exception exc)
            {
                // Rethrows as a new exception whose message names the operation (through
                // ObterDescricao) and the event id, with the original exception kept as the inner
                // exception for its details.
                throw new System.Exception(String.Format("Erro ao mapear {0} do evento S-2200 - Admissão / Ingresso de Trabalhador. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), exc);
            }

            // When both builders succeed, the message carries the header, employer, worker and
            // link sections.
            return eventoDoeSocial;
        }
    }
}
