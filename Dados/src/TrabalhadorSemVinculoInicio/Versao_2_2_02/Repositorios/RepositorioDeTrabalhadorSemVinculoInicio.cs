/*
 * Loads, saves and translates the start event for a worker without an employment link. ObterPorId
 * first gets the common fields from the base repository, then fills this event's own fields from
 * RHeSocialEventos2300 and its dependents from RHeSocialEventos2300Dependente. Editar saves
 * through the base class and then through the same table. MapearEventoParaEventoDoeSocial builds
 * the eSocial evtTSVInicio object: it fills the header and employer itself and hands the worker
 * block to MapearTrabalhador and the contract block to MapearInformacoes. Both mappers create an
 * optional group only when one of its key fields is set, and they pair each optional date or value
 * with a Specified flag that is set first and tested before the value is copied. A property the
 * mappers read but ObterPorId neither selects nor assigns keeps its default when the entity comes
 * from ObterPorId.
 */
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.Eventos.Entidades;
using Dominio.Base.Extensoes;
using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Entidades;
using System;
using System.Data;
using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Repositorios;
using System.Collections.Generic;

namespace Dados.TrabalhadorSemVinculoInicio.Versao_2_2_02.Repositorios
{
    /// <summary>
    /// ServicoDeDados, _configuracaoDaAplicacao, _servicoDeInformacoesComuns and EditarCamposBase
    /// are not declared in this class, so they are inherited from RepositorioDeEvento. This class
    /// supplies only what is specific to this event's table and output structure.
    /// </summary>
    public class RepositorioDeTrabalhadorSemVinculoInicio : RepositorioDeEvento<EventoDeTrabalhadorSemVinculoInicio, EventoDoeSocialDeTrabalhadorSemVinculoInicio>, IRepositorioDeTrabalhadorSemVinculoInicio
    {
        /// <summary>
        /// Builds the trabalhador block in a fixed order: identity and birth data, optional
        /// documents, address, optional foreign-worker data, disability flags, optional dependents,
        /// then contact. It reads Evento without changing it and returns a new object on each call.
        /// </summary>
        private eSocialEvtTSVInicioTrabalhador MapearTrabalhador(EventoDeTrabalhadorSemVinculoInicio Evento)
        {
            // Identity and birth fields are copied without checks. estCivSpecified is true only
            // for a non-empty EstadoCivileSocial, but estCiv is converted in every case, so the
            // flag decides whether marital status counts as present. PaisNascimento and
            // PaisNacionalidade are ints turned into decimal text, for example 10 becomes "10".
            // ufSpecified is set here, but uf itself is filled just below.
            var trabalhador = new eSocialEvtTSVInicioTrabalhador
            {
                cpfTrab = Evento.CPF,
                nisTrab = Evento.PIS,
                nmTrab = Evento.NomeCompleto,
                sexo = Evento.Sexo,
                racaCor = Evento.RacaCoreSocial.ConverterParaSByte(),
                estCivSpecified = !string.IsNullOrEmpty(Evento.EstadoCivileSocial),
                estCiv = Evento.EstadoCivileSocial.ConverterParaSByte(),
                grauInstr = Evento.GrauInstrucaoeSocial,
                nascimento = new eSocialEvtTSVInicioTrabalhadorNascimento
                {
                    dtNascto = Evento.Nascimento,
                    codMunic = Evento.CodigoMunicipioIBGENascimento.ConverterParaString(),
                    ufSpecified = !string.IsNullOrEmpty(Evento.UFNascimento),
                    paisNascto = Evento.PaisNascimento.ToString(),
                    paisNac = Evento.PaisNacionalidade.ToString(),
                    nmMae = Evento.NomeMaeCompleto,
                    nmPai = Evento.Pai
                }
            };

            // The UF enum is looked up only when UFNascimento is non-empty, because the flag was
            // set from that same test. An empty value leaves uf at its default and ufSpecified
            // false.
            if (trabalhador.nascimento.ufSpecified)
                trabalhador.nascimento.uf = Evento.UFNascimento.ObterEnumeradorPeloValor<eSocialEvtTSVInicioTrabalhadorNascimentoUF>();

            // The documentos group is created only when at least one of the six document numbers
            // is non-empty. With all six empty, trabalhador.documentos stays null. Inside the
            // group, each document is created on its own, keyed on its own number, so filling only
            // Identidade gives a group that holds just RG.
            if (!string.IsNullOrEmpty(Evento.NroCartTrab) || !string.IsNullOrEmpty(Evento.RegIdCivilNr) || !string.IsNullOrEmpty(Evento.Identidade) || !string.IsNullOrEmpty(Evento.RegEstrangeiroNr) || !string.IsNullOrEmpty(Evento.RegistroConselho) || !string.IsNullOrEmpty(Evento.RegistroHabilitacao))
            {
                trabalhador.documentos = new eSocialEvtTSVInicioTrabalhadorDocumentos();

                // CTPS depends on NroCartTrab alone. SerieCartTrab is copied as it is, and the
                // UFCartTrab enum lookup runs whenever a card number exists.
                trabalhador.documentos.CTPS = string.IsNullOrEmpty(Evento.NroCartTrab) ? null : new TCtps
                {
                    nrCtps = Evento.NroCartTrab,
                    serieCtps = Evento.SerieCartTrab,
                    ufCtps = Evento.UFCartTrab.ObterEnumeradorPeloValor<TCtpsUfCtps>()
                };

                // The RIC, RG, RNE and OC documents follow the same two-step rule:
                // dtExpedSpecified mirrors HasValue of the issue date, and the date is read only
                // when the flag is true, so a missing date never reaches .Value.
                if (!string.IsNullOrEmpty(Evento.RegIdCivilNr))
                {
                    trabalhador.documentos.RIC = new TRic { nrRic = Evento.RegIdCivilNr, orgaoEmissor = Evento.RegIdCivilOE, dtExpedSpecified = Evento.RegIdCivilDE.HasValue };

                    if (trabalhador.documentos.RIC.dtExpedSpecified)
                        trabalhador.documentos.RIC.dtExped = Evento.RegIdCivilDE.Value;
                }

                // RG takes its number from Identidade, its issuer from OrgaoEmissor and its issue
                // date from DataIdentidade.
                if (!string.IsNullOrEmpty(Evento.Identidade))
                {
                    trabalhador.documentos.RG = new TRg { nrRg = Evento.Identidade, orgaoEmissor = Evento.OrgaoEmissor, dtExpedSpecified = Evento.DataIdentidade.HasValue };

                    if (trabalhador.documentos.RG.dtExpedSpecified)
                        trabalhador.documentos.RG.dtExped = Evento.DataIdentidade.Value;
                }

                // RNE uses the RegEstrangeiroNr, RegEstrangeiroOE and RegEstrangeiroDE columns
                // with the same number, issuer and date rule.
                if (!string.IsNullOrEmpty(Evento.RegEstrangeiroNr))
                {
                    trabalhador.documentos.RNE = new TRne { nrRne = Evento.RegEstrangeiroNr, orgaoEmissor = Evento.RegEstrangeiroOE, dtExpedSpecified = Evento.RegEstrangeiroDE.HasValue };

                    if (trabalhador.documentos.RNE.dtExpedSpecified)
                        trabalhador.documentos.RNE.dtExped = Evento.RegEstrangeiroDE.Value;
                }

                if (!string.IsNullOrEmpty(Evento.RegistroConselho))
                {
                    // OC takes its number from RegistroConselho and its issuer from
                    // ConselhoClasse. dtValidSpecified is fixed at false, so no validity date is
                    // marked present, while dtExped may still be.
                    trabalhador.documentos.OC = new TOc { nrOc = Evento.RegistroConselho, orgaoEmissor = Evento.ConselhoClasse, dtExpedSpecified = Evento.DataRegistro.HasValue, dtValidSpecified = false };

                    if (trabalhador.documentos.OC.dtExpedSpecified)
                        trabalhador.documentos.OC.dtExped = Evento.DataRegistro.Value;
                }

                if (!string.IsNullOrEmpty(Evento.RegistroHabilitacao))
                {
                    // Unlike the other documents, CNH reads ValidadeHabilitacao with .Value
                    // without a check. A row with RegistroHabilitacao therefore needs a validity
                    // date; a null raises InvalidOperationException, which
                    // MapearEventoParaEventoDoeSocial wraps. UFHabilitacao goes to the enum lookup
                    // without an emptiness test. Only the issue date uses the flag-then-copy rule.
                    trabalhador.documentos.CNH = new TCnh
                    {
                        nrRegCnh = Evento.RegistroHabilitacao,
                        dtExpedSpecified = Evento.ExpedicaoHabilitacao.HasValue,
                        ufCnh = Evento.UFHabilitacao.ObterEnumeradorPeloValor<TCnhUfCnh>(),
                        dtValid = Evento.ValidadeHabilitacao.Value,
                        categoriaCnh = Evento.CategoriaHabilitacao
                    };

                    if (trabalhador.documentos.CNH.dtExpedSpecified)
                        trabalhador.documentos.CNH.dtExped = Evento.ExpedicaoHabilitacao.Value;
                }
            }

            // endereco is always created. Which shape fills its Item depends only on
            // PaisResidencia.
            trabalhador.endereco = new eSocialEvtTSVInicioTrabalhadorEndereco();

            // A null PaisResidencia, or the value 105, selects the domestic form TEnderecoBrasil;
            // any other value, for example 20, selects TEnderecoExterior. TipoLogradouro and the
            // UF enum appear only in the domestic form, and Cidade and paisResid only in the
            // foreign one.
            if (Evento.PaisResidencia == null || Evento.PaisResidencia == 105)
            {
                // cep is the CEP number left-padded with zeros to eight digits, so 1234567 becomes
                // "01234567". A null CEPLogradouro gives a null cep through the ?. operator. The
                // UF lookup runs without an emptiness check.
                trabalhador.endereco.Item = new TEnderecoBrasil
                {
                    tpLograd = Evento.TipoLogradouro,
                    dscLograd = Evento.DescricaoLogradouro,
                    nrLograd = Evento.NroLogradouro,
                    complemento = Evento.ComplementoLogradouro,
                    bairro = Evento.BairroLogradouro,
                    cep = Evento.CEPLogradouro?.ToString("00000000"),
                    codMunic = Evento.CodigoMunicipioIBGE.ConverterParaString(),
                    uf = Evento.UF.ObterEnumeradorPeloValor<TEnderecoBrasilUF>()
                };
            }
            else
            {
                // paisResid and codPostal come from int? values through ConverterParaString, so
                // the postal code is not zero-padded here as it is in the domestic branch.
                trabalhador.endereco.Item = new TEnderecoExterior
                {
                    paisResid = Evento.PaisResidencia.ConverterParaString(),
                    dscLograd = Evento.DescricaoLogradouro,
                    nrLograd = Evento.NroLogradouro,
                    complemento = Evento.ComplementoLogradouro,
                    bairro = Evento.BairroLogradouro,
                    nmCid = Evento.Cidade,
                    codPostal = Evento.CEPLogradouro.ConverterParaString(),
                };
            }

            // trabEstrangeiro exists only when DataChegadaBrasil has a value, so the arrival date
            // alone decides the whole group. The classification, marriage and children fields are
            // then copied as they are, and the classification is converted to sbyte.
            trabalhador.trabEstrangeiro = Evento.DataChegadaBrasil == null ? null : new TTrabEstrang
            {
                dtChegada = Evento.DataChegadaBrasil.Value,
                classTrabEstrang = Evento.ClasTrabEstrangeiro.ConverterParaSByte(),
                casadoBr = Evento.CasadoComBrasileiro,
                filhosBr = Evento.FilhosBrasileiros
            };

            // infoDeficiencia is always created, with the six flags copied as stored.
            // DefMotoraeSocial feeds defFisica, and BenefReabilitado feeds reabReadap.
            trabalhador.infoDeficiencia = new eSocialEvtTSVInicioTrabalhadorInfoDeficiencia
            {
                defFisica = Evento.DefMotoraeSocial,
                defVisual = Evento.DefVisualeSocial,
                defAuditiva = Evento.DefAuditivaeSocial,
                defMental = Evento.DefMentaleSocial,
                defIntelectual = Evento.DefIntelectualeSocial,
                reabReadap = Evento.BenefReabilitado
            };

            // When the event has no dependents, dependente stays null rather than becoming an
            // empty list. Evento.Dependentes is read directly, so it must not be null.
            if (Evento.Dependentes.Count > 0)
            {
                trabalhador.dependente = new List<TDependente>();

                foreach (EventoDeTrabalhadorSemVinculoInicioDependente dependente in Evento.Dependentes)
                {
                    // Each entity dependent becomes one TDependente, in the order of
                    // Evento.Dependentes. After ObterPorId, that is the order in which rows came
                    // from the dependents query.
                    trabalhador.dependente.Add(new TDependente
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

            // contato is always created, even when all four phone and email fields are null.
            trabalhador.contato = new TContato
            {
                fonePrinc = Evento.Telefone,
                foneAlternat = Evento.TelefoneCelular,
                emailPrinc = Evento.EMail,
                emailAlternat = Evento.EmailCorporativo
            };

            return trabalhador;
        }

        /// <summary>
        /// Builds the infoTSVInicio block: category, start date and optional activity nature, then
        /// the optional complementary group. Each sub-block of that group is created from its own
        /// key field.
        /// </summary>
        private eSocialEvtTSVInicioInfoTSVInicio MapearInformacoes(EventoDeTrabalhadorSemVinculoInicio Evento)
        {
            // dtInicio comes from DataAdmissao, which ObterPorId reads as a non-nullable date.
            // natAtividadeSpecified mirrors a non-empty NaturezaAtividade, and the sbyte
            // conversion below runs only in that case.
            var informacoes = new eSocialEvtTSVInicioInfoTSVInicio
            {
                codCateg = Evento.CategoriaTrabalhador,
                dtInicio = Evento.DataAdmissao,
                natAtividadeSpecified = !string.IsNullOrEmpty(Evento.NaturezaAtividade)
            };

            if (informacoes.natAtividadeSpecified)
                informacoes.natAtividade = Evento.NaturezaAtividade.ConverterParaSByte();

            // infoComplementares is created only when one of six triggers is set: CargoeSocial,
            // SalarioContratual, OptanteFGTSeSocial, CategTrabEmprOrigem, CategTrabEmprCed or
            // NaturezaEstagio. Each branch below tests exactly the condition it added here, so the
            // group never comes out with no sub-block.
            if (!string.IsNullOrEmpty(Evento.CargoeSocial) || Evento.SalarioContratual.HasValue || !string.IsNullOrEmpty(Evento.OptanteFGTSeSocial) || !string.IsNullOrEmpty(Evento.CategTrabEmprOrigem) || !string.IsNullOrEmpty(Evento.CategTrabEmprCed) || !string.IsNullOrEmpty(Evento.NaturezaEstagio))
            {
                informacoes.infoComplementares = new eSocialEvtTSVInicioInfoTSVInicioInfoComplementares();

                // Only CargoeSocial decides whether cargoFuncao exists; FuncaoeSocial is copied as
                // it is, even when null.
                if (!string.IsNullOrEmpty(Evento.CargoeSocial))
                {
                    informacoes.infoComplementares.cargoFuncao = new eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresCargoFuncao
                    {
                        codCargo = Evento.CargoeSocial,
                        codFuncao = Evento.FuncaoeSocial
                    };
                }

                if (Evento.SalarioContratual.HasValue)
                {
                    // The remuneration block exists whenever SalarioContratual has a value,
                    // including 0. TipoSalarioeSocial is converted to sbyte, and
                    // DescricaoSalarioVariavel is copied unchecked.
                    informacoes.infoComplementares.remuneracao = new TRemun
                    {
                        vrSalFx = Evento.SalarioContratual.Value,
                        undSalFixo = Evento.TipoSalarioeSocial.ConverterParaSByte(),
                        dscSalVar = Evento.DescricaoSalarioVariavel
                    };
                }

                // dtOpcFGTSSpecified follows DataOpcaoFGTS.HasValue, and the date is copied only
                // when it is set.
                if (!string.IsNullOrEmpty(Evento.OptanteFGTSeSocial))
                {
                    informacoes.infoComplementares.fgts = new TFgts { opcFGTS = Evento.OptanteFGTSeSocial, dtOpcFGTSSpecified = Evento.DataOpcaoFGTS.HasValue };

                    if (informacoes.infoComplementares.fgts.dtOpcFGTSSpecified)
                        informacoes.infoComplementares.fgts.dtOpcFGTS = Evento.DataOpcaoFGTS.Value;
                }

                // infoDirigenteSindical is keyed on CategTrabEmprOrigem. The origin admission date
                // uses the same flag-then-copy rule, while cnpjOrigem and matricOrig are copied as
                // they are.
                if (!string.IsNullOrEmpty(Evento.CategTrabEmprOrigem))
                {
                    informacoes.infoComplementares.infoDirigenteSindical = new eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoDirigenteSindical
                    {
                        categOrig = Evento.CategTrabEmprOrigem,
                        cnpjOrigem = Evento.InscricaoEmprOrigem,
                        dtAdmOrigSpecified = Evento.DataAdmEmprOrigem.HasValue,
                        matricOrig = Evento.MatriculaEmprOrigem
                    };

                    if (informacoes.infoComplementares.infoDirigenteSindical.dtAdmOrigSpecified)
                        informacoes.infoComplementares.infoDirigenteSindical.dtAdmOrig = Evento.DataAdmEmprOrigem.Value;
                }

                // infoTrabCedido reads DataAdmEmprCed with .Value directly, so a non-empty
                // CategTrabEmprCed requires that date. The three regime and onus codes are
                // converted from strings to sbyte.
                if (!string.IsNullOrEmpty(Evento.CategTrabEmprCed))
                {
                    informacoes.infoComplementares.infoTrabCedido = new TCessaoTrab
                    {
                        categOrig = Evento.CategTrabEmprCed,
                        cnpjCednt = Evento.InscricaoEmprCed,
                        matricCed = Evento.MatriculaEmprCed,
                        dtAdmCed = Evento.DataAdmEmprCed.Value,
                        tpRegTrab = Evento.TipoRegimeTrabCed.ConverterParaSByte(),
                        tpRegPrev = Evento.TipoRegimePrevCed.ConverterParaSByte(),
                        infOnus = Evento.OpcaoOnusTrabCed.ConverterParaSByte()
                    };
                }

                // The internship block reads DataTerminoEstagio with .Value, so a non-empty
                // NaturezaEstagio requires an end date. vlrBolsa follows the flag rule: a null
                // bolsa leaves vlrBolsaSpecified false, while 0 still counts as present.
                if (!string.IsNullOrEmpty(Evento.NaturezaEstagio))
                {
                    informacoes.infoComplementares.infoEstagiario = new eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiario
                    {
                        natEstagio = Evento.NaturezaEstagio,
                        nivEstagio = Evento.NivelEstagio.ConverterParaSByte(),
                        areaAtuacao = Evento.AreaAtuacaoEstagiario,
                        nrApol = Evento.NrApoliceSeguroEstag,
                        vlrBolsaSpecified = Evento.ValorBolsaEstagiario.HasValue,
                        dtPrevTerm = Evento.DataTerminoEstagio.Value
                    };

                    if (informacoes.infoComplementares.infoEstagiario.vlrBolsaSpecified)
                        informacoes.infoComplementares.infoEstagiario.vlrBolsa = Evento.ValorBolsaEstagiario.Value;

                    // instEnsino is always created inside the internship block. Its ufSpecified is
                    // true whenever UFInstEnsino is not null. cep uses the same eight-digit
                    // padding as the worker's domestic address, so 1234567 becomes "01234567".
                    informacoes.infoComplementares.infoEstagiario.instEnsino = new eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioInstEnsino
                    {
                        cnpjInstEnsino = Evento.InscricaoInstEnsino,
                        nmRazao = Evento.RazaoSocialInstEnsino,
                        dscLograd = Evento.DescLogradInstEnsino,
                        nrLograd = Evento.NroLogradInstEnsino,
                        bairro = Evento.BairroInstEnsino,
                        cep = Evento.CEPInstEnsino?.ToString("00000000"),
                        codMunic = Evento.CodMunicipInstEnsino.ConverterParaString(),
                        ufSpecified = Evento.UFInstEnsino != null
                    };

                    if (informacoes.infoComplementares.infoEstagiario.instEnsino.ufSpecified)
                        informacoes.infoComplementares.infoEstagiario.instEnsino.uf = Evento.UFInstEnsino.ObterEnumeradorPeloValor<eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioInstEnsinoUF>();

                    // The integration-agent block is added only when InscricaoAgIntegr is
                    // non-empty. Its UF enum lookup runs without a separate check.
                    if (!string.IsNullOrEmpty(Evento.InscricaoAgIntegr))
                    {
                        informacoes.infoComplementares.infoEstagiario.ageIntegracao = new eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioAgeIntegracao
                        {
                            cnpjAgntInteg = Evento.InscricaoAgIntegr,
                            nmRazao = Evento.RazaoSocialAgIntegr,
                            dscLograd = Evento.DescLogradAgIntegr,
                            nrLograd = Evento.NroLogradAgIntegr,
                            bairro = Evento.BairroAgIntegr,
                            cep = Evento.CEPAgIntegr?.ToString("00000000"),
                            codMunic = Evento.CodMunicipAgIntegr.ConverterParaString(),
                            uf = Evento.UFAgIntegr.ObterEnumeradorPeloValor<eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioAgeIntegracaoUF>()
                        };
                    }

                    // supervisorEstagio is keyed on CPFSupervisorEstagio, and SupervisorEstagio is
                    // copied as the name.
                    if (!string.IsNullOrEmpty(Evento.CPFSupervisorEstagio))
                    {
                        informacoes.infoComplementares.infoEstagiario.supervisorEstagio = new eSocialEvtTSVInicioInfoTSVInicioInfoComplementaresInfoEstagiarioSupervisorEstagio
                        {
                            cpfSupervisor = Evento.CPFSupervisorEstagio,
                            nmSuperv = Evento.SupervisorEstagio
                        };
                    }
                }
            }

            // The result always carries codCateg and dtInicio; infoComplementares may be null.
            return informacoes;
        }

        /// <summary>
        /// Starts from the base entity for EventoeSocial, fills in the event-specific columns from
        /// RHeSocialEventos2300, then appends dependents from RHeSocialEventos2300Dependente. The
        /// two queries run in that order on ServicoDeDados, and each follows its own
        /// AdicionarParametro call.
        /// </summary>
        public override EventoDeTrabalhadorSemVinculoInicio ObterPorId(string EventoeSocial)
        {
            // The base call runs first, so the common fields are already set. The assignments
            // below touch only this event's own properties, and dependents are added to the list
            // the base entity holds.
            EventoDeTrabalhadorSemVinculoInicio evento = base.ObterPorId(EventoeSocial);

            // Binds the :EventoeSocial placeholder used in the Where clause, so the id goes in as
            // a parameter rather than as text joined into the SQL.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Only the first row is used. If no row matches, Rows[0] throws
            // IndexOutOfRangeException, and any extra rows for the same id are ignored. Each
            // selected column must be read below under the same name through Campo.
            DataRow Registro = ServicoDeDados.ExecutarConsulta(@"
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
                Telefone,
                TelefoneCelular,
                EMail,
                EmailCorporativo,
                CategoriaTrabalhador,
                DataAdmissao,
                NaturezaAtividade,
                CargoeSocial,
                FuncaoeSocial,
                SalarioContratual,
                TipoSalarioeSocial,
                DescricaoSalarioVariavel,
                OptanteFGTSeSocial,
                DataOpcaoFGTS,
                CategTrabEmprOrigem,
                InscricaoEmprOrigem,
                DataAdmEmprOrigem,
                MatriculaEmprOrigem,
                CategTrabEmprCed,
                InscricaoEmprCed,
                MatriculaEmprCed,
                DataAdmEmprCed,
                TipoRegimeTrabCed,
                TipoRegimePrevCed,
                OpcaoOnusTrabCed,
                NaturezaEstagio,
                NivelEstagio,
                AreaAtuacaoEstagiario,
                NrApoliceSeguroEstag,
                ValorBolsaEstagiario,
                DataTerminoEstagio,
                InscricaoInstEnsino,
                RazaoSocialInstEnsino,
                DescLogradInstEnsino,
                NroLogradInstEnsino,
                BairroInstEnsino,
                CEPInstEnsino,
                CodMunicipInstEnsino,
                UFInstEnsino,
                InscricaoAgIntegr,
                RazaoSocialAgIntegr,
                DescLogradAgIntegr,
                NroLogradAgIntegr,
                BairroAgIntegr,
                CEPAgIntegr,
                CodMunicipAgIntegr,
                UFAgIntegr,
                SupervisorEstagio,
                CPFSupervisorEstagio
            From
                RHeSocialEventos2300
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];

            // Columns that the mappers test with HasValue or ?. are read as nullable types
            // (DateTime?, int?, decimal?). Nascimento, DataAdmissao, PaisNascimento and
            // PaisNacionalidade are read as non-nullable.
            evento.NrReciboeSocialRetificacao = Registro.Campo<string>("NrReciboeSocialRetificacao");
            evento.CPF = Registro.Campo<string>("CPF");
            evento.PIS = Registro.Campo<string>("PIS");
            evento.NomeCompleto = Registro.Campo<string>("NomeCompleto");
            evento.Sexo = Registro.Campo<string>("Sexo");
            evento.RacaCoreSocial = Registro.Campo<string>("RacaCoreSocial");
            evento.EstadoCivileSocial = Registro.Campo<string>("EstadoCivileSocial");
            evento.GrauInstrucaoeSocial = Registro.Campo<string>("GrauInstrucaoeSocial");
            evento.Nascimento = Registro.Campo<DateTime>("Nascimento");
            evento.CodigoMunicipioIBGENascimento = Registro.Campo<int?>("CodigoMunicipioIBGENascimento");
            evento.UFNascimento = Registro.Campo<string>("UFNascimento");
            evento.PaisNascimento = Registro.Campo<int>("PaisNascimento");
            evento.PaisNacionalidade = Registro.Campo<int>("PaisNacionalidade");
            evento.NomeMaeCompleto = Registro.Campo<string>("NomeMaeCompleto");
            evento.Pai = Registro.Campo<string>("Pai");
            evento.NroCartTrab = Registro.Campo<string>("NroCartTrab");
            evento.SerieCartTrab = Registro.Campo<string>("SerieCartTrab");
            evento.UFCartTrab = Registro.Campo<string>("UFCartTrab");
            evento.RegIdCivilNr = Registro.Campo<string>("RegIdCivilNr");
            evento.RegIdCivilOE = Registro.Campo<string>("RegIdCivilOE");
            evento.RegIdCivilDE = Registro.Campo<DateTime?>("RegIdCivilDE");
            evento.Identidade = Registro.Campo<string>("Identidade");
            evento.OrgaoEmissor = Registro.Campo<string>("OrgaoEmissor");
            evento.DataIdentidade = Registro.Campo<DateTime?>("DataIdentidade");
            evento.RegEstrangeiroNr = Registro.Campo<string>("RegEstrangeiroNr");
            evento.RegEstrangeiroOE = Registro.Campo<string>("RegEstrangeiroOE");
            evento.RegEstrangeiroDE = Registro.Campo<DateTime?>("RegEstrangeiroDE");
            evento.RegistroConselho = Registro.Campo<string>("RegistroConselho");
            evento.ConselhoClasse = Registro.Campo<string>("ConselhoClasse");
            evento.DataRegistro = Registro.Campo<DateTime?>("DataRegistro");
            evento.RegistroHabilitacao = Registro.Campo<string>("RegistroHabilitacao");
            evento.ExpedicaoHabilitacao = Registro.Campo<DateTime?>("ExpedicaoHabilitacao");
            evento.UFHabilitacao = Registro.Campo<string>("UFHabilitacao");
            evento.ValidadeHabilitacao = Registro.Campo<DateTime?>("ValidadeHabilitacao");
            evento.CategoriaHabilitacao = Registro.Campo<string>("CategoriaHabilitacao");
            evento.TipoLogradouro = Registro.Campo<string>("TipoLogradouro");
            evento.DescricaoLogradouro = Registro.Campo<string>("DescricaoLogradouro");
            evento.NroLogradouro = Registro.Campo<string>("NroLogradouro");
            evento.ComplementoLogradouro = Registro.Campo<string>("ComplementoLogradouro");
            evento.BairroLogradouro = Registro.Campo<string>("BairroLogradouro");
            // CEPLogradouro is read as an int?, which is why the domestic address formats it back
            // to eight digits.
            evento.CEPLogradouro = Registro.Campo<int?>("CEPLogradouro");
            evento.CodigoMunicipioIBGE = Registro.Campo<int?>("CodigoMunicipioIBGE");
            evento.UF = Registro.Campo<string>("UF");
            // PaisResidencia may be null, and MapearTrabalhador treats null the same as 105 when
            // choosing the address shape.
            evento.PaisResidencia = Registro.Campo<int?>("PaisResidencia");
            evento.Cidade = Registro.Campo<string>("Cidade");
            evento.DataChegadaBrasil = Registro.Campo<DateTime?>("DataChegadaBrasil");
            evento.ClasTrabEstrangeiro = Registro.Campo<string>("ClasTrabEstrangeiro");
            evento.CasadoComBrasileiro = Registro.Campo<string>("CasadoComBrasileiro");
            evento.FilhosBrasileiros = Registro.Campo<string>("FilhosBrasileiros");
            evento.DefMotoraeSocial = Registro.Campo<string>("DefMotoraeSocial");
            evento.DefVisualeSocial = Registro.Campo<string>("DefVisualeSocial");
            evento.DefAuditivaeSocial = Registro.Campo<string>("DefAuditivaeSocial");
            evento.DefMentaleSocial = Registro.Campo<string>("DefMentaleSocial");
            evento.DefIntelectualeSocial = Registro.Campo<string>("DefIntelectualeSocial");
            evento.BenefReabilitado = Registro.Campo<string>("BenefReabilitado");
            evento.Telefone = Registro.Campo<string>("Telefone");
            evento.TelefoneCelular = Registro.Campo<string>("TelefoneCelular");
            evento.EMail = Registro.Campo<string>("EMail");
            evento.EmailCorporativo = Registro.Campo<string>("EmailCorporativo");
            evento.CategoriaTrabalhador = Registro.Campo<string>("CategoriaTrabalhador");
            evento.DataAdmissao = Registro.Campo<DateTime>("DataAdmissao");
            evento.NaturezaAtividade = Registro.Campo<string>("NaturezaAtividade");
            evento.CargoeSocial = Registro.Campo<string>("CargoeSocial");
            evento.FuncaoeSocial = Registro.Campo<string>("FuncaoeSocial");
            evento.SalarioContratual = Registro.Campo<decimal?>("SalarioContratual");
            evento.TipoSalarioeSocial = Registro.Campo<string>("TipoSalarioeSocial");
            evento.DescricaoSalarioVariavel = Registro.Campo<string>("DescricaoSalarioVariavel");
            evento.OptanteFGTSeSocial = Registro.Campo<string>("OptanteFGTSeSocial");
            evento.DataOpcaoFGTS = Registro.Campo<DateTime?>("DataOpcaoFGTS");
            evento.CategTrabEmprOrigem = Registro.Campo<string>("CategTrabEmprOrigem");
            evento.InscricaoEmprOrigem = Registro.Campo<string>("InscricaoEmprOrigem");
            evento.DataAdmEmprOrigem = Registro.Campo<DateTime?>("DataAdmEmprOrigem");
            evento.MatriculaEmprOrigem = Registro.Campo<string>("MatriculaEmprOrigem");
            evento.CategTrabEmprCed = Registro.Campo<string>("CategTrabEmprCed");
            evento.InscricaoEmprCed = Registro.Campo<string>("InscricaoEmprCed");
            evento.MatriculaEmprCed = Registro.Campo<string>("MatriculaEmprCed");
            evento.DataAdmEmprCed = Registro.Campo<DateTime?>("DataAdmEmprCed");
            evento.TipoRegimeTrabCed = Registro.Campo<string>("TipoRegimeTrabCed");
            evento.TipoRegimePrevCed = Registro.Campo<string>("TipoRegimePrevCed");
            evento.OpcaoOnusTrabCed = Registro.Campo<string>("OpcaoOnusTrabCed");
            evento.NaturezaEstagio = Registro.Campo<string>("NaturezaEstagio");
            evento.NivelEstagio = Registro.Campo<string>("NivelEstagio");
            evento.AreaAtuacaoEstagiario = Registro.Campo<string>("AreaAtuacaoEstagiario");
            evento.NrApoliceSeguroEstag = Registro.Campo<string>("NrApoliceSeguroEstag");
            evento.ValorBolsaEstagiario = Registro.Campo<decimal?>("ValorBolsaEstagiario");
            evento.DataTerminoEstagio = Registro.Campo<DateTime?>("DataTerminoEstagio");
            evento.InscricaoInstEnsino = Registro.Campo<string>("InscricaoInstEnsino");
            evento.RazaoSocialInstEnsino = Registro.Campo<string>("RazaoSocialInstEnsino");
            evento.DescLogradInstEnsino = Registro.Campo<string>("DescLogradInstEnsino");
            evento.NroLogradInstEnsino = Registro.Campo<string>("NroLogradInstEnsino");
            evento.BairroInstEnsino = Registro.Campo<string>("BairroInstEnsino");
            evento.CEPInstEnsino = Registro.Campo<int?>("CEPInstEnsino");
            evento.CodMunicipInstEnsino = Registro.Campo<int?>("CodMunicipInstEnsino");
            evento.UFInstEnsino = Registro.Campo<string>("UFInstEnsino");
            evento.InscricaoAgIntegr = Registro.Campo<string>("InscricaoAgIntegr");
            evento.RazaoSocialAgIntegr = Registro.Campo<string>("RazaoSocialAgIntegr");
            evento.DescLogradAgIntegr = Registro.Campo<string>("DescLogradAgIntegr");
            evento.NroLogradAgIntegr = Registro.Campo<string>("NroLogradAgIntegr");
            evento.BairroAgIntegr = Registro.Campo<string>("BairroAgIntegr");
            evento.CEPAgIntegr = Registro.Campo<int?>("CEPAgIntegr");
            evento.CodMunicipAgIntegr = Registro.Campo<int?>("CodMunicipAgIntegr");
            evento.UFAgIntegr = Registro.Campo<string>("UFAgIntegr");
            evento.SupervisorEstagio = Registro.Campo<string>("SupervisorEstagio");
            evento.CPFSupervisorEstagio = Registro.Campo<string>("CPFSupervisorEstagio");

            // The parameter is added again before the second query rather than relying on the
            // earlier binding.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Reads every dependent row for the event; an event with none gives an empty
            // collection.
            DataRowCollection RegistrosDependente = ServicoDeDados.ExecutarConsulta(@"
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
                RHeSocialEventos2300Dependente
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // The null and Count checks skip the loop when nothing came back. In that case
            // Dependentes keeps whatever the base entity put in it.
            if (RegistrosDependente != null && RegistrosDependente.Count > 0)
            {
                foreach (DataRow RegistroDependente in RegistrosDependente)
                {
                    // Each row adds one dependent. Nascimento is read as a non-nullable date, and
                    // the other seven fields are read as strings.
                    evento.Dependentes.Add(new EventoDeTrabalhadorSemVinculoInicioDependente()
                    {
                        CPF = RegistroDependente.Campo<string>("CPF"),
                        DependenteIRF = RegistroDependente.Campo<string>("DependenteIRF"),
                        DepIncapazParaTrab = RegistroDependente.Campo<string>("DepIncapazParaTrab"),
                        DepPlanoPrivadoSaude = RegistroDependente.Campo<string>("DepPlanoPrivadoSaude"),
                        Nascimento = RegistroDependente.Campo<DateTime>("Nascimento"),
                        Nome = RegistroDependente.Campo<string>("Nome"),
                        SalFamilia = RegistroDependente.Campo<string>("SalFamilia"),
                        TipoDependenteeSocial = RegistroDependente.Campo<string>("TipoDependenteeSocial")
                    });
                }
            }

            // The returned entity holds the base fields, the values from RHeSocialEventos2300 and
            // the appended dependents.
            return evento;
        }

        /// <summary>
        /// Runs the shared save in the base class first, then calls EditarCamposBase with this
        /// event's table name, so the base update always comes before the table-specific one.
        /// </summary>
        public override void Editar(EventoDeTrabalhadorSemVinculoInicio Evento)
        {
            base.Editar(Evento);

            EditarCamposBase(Evento, "RHeSocialEventos2300");
        }

        /// <summary>
        /// Builds the outgoing evtTSVInicio with Id set to the EventoeSocial string. The header
        /// takes the environment and emission process from configuration, and the emitter version
        /// from _servicoDeInformacoesComuns.
        /// </summary>
        public override EventoDoeSocialDeTrabalhadorSemVinculoInicio MapearEventoParaEventoDoeSocial(EventoDeTrabalhadorSemVinculoInicio Evento)
        {
            // indRetif is derived from TipoOperacaoeSocial. nrRecibo becomes null for an empty or
            // null receipt number, so an empty string is never emitted. nrInsc comes from
            // ObterInscricaoEmpregador, using the company, inscription type and number.
            var eventoDoeSocial = new EventoDoeSocialDeTrabalhadorSemVinculoInicio
            {
                evtTSVInicio = new eSocialEvtTSVInicio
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
                    }
                }
            };

            // The header and employer are built outside the try, so errors there propagate
            // unwrapped; only the two body mappers are wrapped.
            try
            {
                // MapearTrabalhador runs before MapearInformacoes; if it throws, infoTSVInicio is
                // never assigned.
                eventoDoeSocial.evtTSVInicio.trabalhador = MapearTrabalhador(Evento);
                eventoDoeSocial.evtTSVInicio.infoTSVInicio = MapearInformacoes(Evento);
            }
            catch (Exception ex)
            {
                // The new exception keeps the original as InnerException and adds the operation
                // description and EventoeSocial, so the failing record can be found from the
                // message.
                throw new Exception($"Erro ao mapear {Evento.TipoOperacaoeSocial.ObterDescricao()} do evento S-2300 - Trabalhador Sem Vínculo de Emprego/Estatutário - Início. EventoeSocial: {Evento.EventoeSocial}.", ex);
            }

            return eventoDoeSocial;
        }
    }
}
