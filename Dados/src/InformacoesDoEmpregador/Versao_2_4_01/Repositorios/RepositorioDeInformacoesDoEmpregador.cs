/*
 * Converts S-1000 employer-information events between a database row, the domain entity and the
 * eSocial message object. ObterPorId takes the entity produced by the base repository, reads one
 * row of RheSocialEventos1000 for the same event id, and copies every column it uses onto that
 * entity. MapearEventoParaEventoDoeSocial builds the message envelope from configuration and
 * shared services. It then picks one of three private mappers from the event's operation type:
 * inclusion, alteration or exclusion. The inclusion and alteration mappers build the same
 * registration block and leave an optional group null when its key field is empty; alteration also
 * adds a new validity period.
 */
using System;
using System.Collections.Generic;
using Dados.Base.Extensoes;
using Dominio.Base.Extensoes;
using Dominio.Base.TiposComplexos;
using Dominio.InformacoesDoEmpregador.Versao_2_4_01.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.InformacoesDoEmpregador.Versao_2_4_01.Repositorios;

namespace Dados.InformacoesDoEmpregador.Versao_2_4_01.Repositorios
{
    /// <summary>
    /// The generic arguments pair the domain entity with its eSocial message type. ServicoDeDados,
    /// _configuracaoDaAplicacao, _servicoDeInformacoesComuns and EditarCamposBase are used here but
    /// not declared in this class body.
    /// </summary>
    public class RepositorioDeInformacoesDoEmpregador : Dados.Repositorios.Eventos.RepositorioDeEvento<EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>, IRepositorioDeInformacoesDoEmpregador
    {

        #region Mapear

        /// <summary>
        /// Builds the inclusion payload: the validity period plus the full registration block.
        /// Indicator strings are converted to sbyte codes. fimValid is set to null explicitly when
        /// TerminoValidade has no value, so an open-ended period carries only iniValid. Most
        /// optional groups below are created only when a single key string is non-empty, so a null
        /// or empty key drops the whole group whatever its other fields hold.
        /// </summary>
        private eSocialEvtInfoEmpregadorInfoEmpregadorInclusao MapearEventoParaInclusao(EventoDeInformacoesDoEmpregador Evento)
        {
            var Inclusao = new eSocialEvtInfoEmpregadorInfoEmpregadorInclusao {
                idePeriodo = new TIdePeriodo {
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = (!Evento.TerminoValidade.HasValue) ? null : Evento.TerminoValidade.FormatoAnoMes()
                },
                infoCadastro = new TInfoEmpregador {
                    nmRazao = Evento.NomeContribuinte,
                    classTrib = Evento.ClassificTributaria,
                    natJurid = Evento.NaturezaJuridicaeSocial,
                    indDesFolha = Evento.IndicDesoneraFolha.ConverterParaSByte(),
                    indOptRegEletron = Evento.IndicOpcRegEletron.ConverterParaSByte(),
                    indEntEd = Evento.IndicEntEducBenef,
                    indEtt = Evento.IndicEmprTrabTemp,
                    nrRegEtt = Evento.NrRegEmprTrabTemp
                }
            };

            // indCoop and indConstr are value types, so a paired Specified flag records whether
            // they are present. A null or empty indicator leaves the flag false and skips the
            // conversion, so indCoop or indConstr keeps its default value.
            Inclusao.infoCadastro.indCoopSpecified = !string.IsNullOrEmpty(Evento.IndicativoCooperativa);
            if (Inclusao.infoCadastro.indCoopSpecified) Inclusao.infoCadastro.indCoop = Evento.IndicativoCooperativa.ConverterParaSByte();

            // Same presence rule as the cooperative indicator, driven by IndicativoConstrutora.
            Inclusao.infoCadastro.indConstrSpecified = !string.IsNullOrEmpty(Evento.IndicativoConstrutora);
            if (Inclusao.infoCadastro.indConstrSpecified) Inclusao.infoCadastro.indConstr = Evento.IndicativoConstrutora.ConverterParaSByte();

            #region Isenção

            // Exemption data exists only when SiglaMinLeiIsencao is non-empty. In that case
            // DtEmissaoCertIsencao and DtVenctoCertIsencao must both have values, because
            // Nullable.Value throws InvalidOperationException otherwise;
            // MapearEventoParaEventoDoeSocial wraps that exception. The two optional dates use
            // GetValueOrDefault with a Specified flag, so a missing date becomes DateTime.MinValue
            // but is marked absent.
            Inclusao.infoCadastro.dadosIsencao = string.IsNullOrEmpty(Evento.SiglaMinLeiIsencao)
                ? null
                : new TInfoEmpregadorDadosIsencao {
                    ideMinLei = Evento.SiglaMinLeiIsencao,
                    nrCertif = Evento.NroCertificadoIsencao,
                    dtEmisCertif = Evento.DtEmissaoCertIsencao.Value,
                    dtVencCertif = Evento.DtVenctoCertIsencao.Value,
                    nrProtRenov = Evento.NrProtRenovacaoCert,
                    dtProtRenov = Evento.DtProtRenovacaoCert.GetValueOrDefault(),
                    dtProtRenovSpecified = Evento.DtProtRenovacaoCert.HasValue,
                    dtDou = Evento.DtPublicacaoDOU.GetValueOrDefault(),
                    dtDouSpecified = Evento.DtPublicacaoDOU.HasValue,
                    pagDou = Evento.PaginaPublicacaoDOU.ConverterParaString()
                };

            #endregion

            #region Contato

            // The contact group is always created, even when every contact field is null, unlike
            // the conditional groups around it.
            Inclusao.infoCadastro.contato = new TInfoEmpregadorContato {
                nmCtt = Evento.NomeContatoeSocial,
                cpfCtt = Evento.CPFContatoeSocial,
                foneFixo = Evento.FoneFixoContato,
                foneCel = Evento.FoneCelularContato,
                email = Evento.EmailContato
            };

            #endregion

            #region Informações de Órgão Público

            // Public-body data depends on NumeroSIAFI. When it is empty, infoOP is null and
            // neither infoEFR nor infoEnte is built, even if their own fields are filled. Inside
            // infoOP the two children are independent: infoEFR is keyed on EnteFederResponsavel
            // and infoEnte on NomeEFR. The state code in infoEnte is converted from the RPPSUFEF
            // string into the schema's enumeration.
            Inclusao.infoCadastro.infoOP = string.IsNullOrEmpty(Evento.NumeroSIAFI)
                ? null
                : new TInfoEmpregadorInfoOP {
                    nrSiafi = Evento.NumeroSIAFI,
                    infoEFR = string.IsNullOrEmpty(Evento.EnteFederResponsavel)
                        ? null
                        : new TInfoEmpregadorInfoOPInfoEFR {
                            ideEFR = Evento.EnteFederResponsavel,
                            cnpjEFR = Evento.CNPJEFR
                        },
                    infoEnte = string.IsNullOrEmpty(Evento.NomeEFR)
                        ? null
                        : new TInfoEmpregadorInfoOPInfoEnte {
                            nmEnte = Evento.NomeEFR,
                            uf = Evento.RPPSUFEF.ConverterParaEnumerador<TInfoEmpregadorInfoOPInfoEnteUF>(),
                            codMunic = Evento.RPPSCodigoMunicipioEF,
                            indRPPS = Evento.RPPSOrgaoPublico,
                            subteto = Evento.RPPSPoderSubteto.ConverterParaSByte(),
                            vrSubteto = Evento.RPPSValorSubteto
                        }
                };

            #endregion

            #region Informações de Organismo Internacional Multilateral

            // Only the agreement indicator is carried, so a null or empty IndicAcordoInternac
            // drops the group.
            Inclusao.infoCadastro.infoOrgInternacional = string.IsNullOrEmpty(Evento.IndicAcordoInternac)
                ? null
                : new TInfoEmpregadorInfoOrgInternacional {
                    indAcordoIsenMulta = Evento.IndicAcordoInternac.ConverterParaSByte()
                };

            #endregion

            // The message field is a list, but the entity holds a single software house. The
            // result is therefore either null, when InscricaoSoftHouse is empty, or a list with
            // exactly one element.
            Inclusao.infoCadastro.softwareHouse = string.IsNullOrEmpty(Evento.InscricaoSoftHouse)
                ? null
                : new List<TInfoEmpregadorSoftwareHouse> { new TInfoEmpregadorSoftwareHouse {
                        cnpjSoftHouse = Evento.InscricaoSoftHouse,
                        nmRazao = Evento.NomeRazaoSoftHouse,
                        nmCont = Evento.NomeContatoSoftHouse,
                        telefone = Evento.TelefoneSoftHouse,
                        email = Evento.EmailSoftHouse
                } };

            #region Informações Complementares

            // infoComplementares itself is always created. Each of its two situation children
            // appears only when its own indicator string is non-empty, so both may be null, or
            // both may be set, at the same time.
            Inclusao.infoCadastro.infoComplementares = new TInfoEmpregadorInfoComplementares {
                situacaoPJ = string.IsNullOrEmpty(Evento.IndicSituacaoEspecial)
                    ? null
                    : new TInfoEmpregadorInfoComplementaresSituacaoPJ {
                        indSitPJ = Evento.IndicSituacaoEspecial.ConverterParaSByte()
                    },
                situacaoPF = string.IsNullOrEmpty(Evento.IndicSitPessoaFisica)
                    ? null
                    : new TInfoEmpregadorInfoComplementaresSituacaoPF {
                        indSitPF = Evento.IndicSitPessoaFisica.ConverterParaSByte()
                    }
            };

            #endregion

            return Inclusao;
        }

        /// <summary>
        /// Builds the alteration payload. Its registration block matches the inclusion mapper field
        /// for field, so a change to one mapping has to be repeated in the other to keep the two
        /// messages alike. It also adds novaValidade, the period the changed data takes effect in.
        /// </summary>
        private eSocialEvtInfoEmpregadorInfoEmpregadorAlteracao MapearEventoParaAlteracao(EventoDeInformacoesDoEmpregador Evento)
        {
            var Alteracao = new eSocialEvtInfoEmpregadorInfoEmpregadorAlteracao {
                idePeriodo = new TIdePeriodo {
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade.FormatoAnoMes()
                },
                infoCadastro = new TInfoEmpregador {
                    nmRazao = Evento.NomeContribuinte,
                    classTrib = Evento.ClassificTributaria,
                    natJurid = Evento.NaturezaJuridicaeSocial,
                    indDesFolha = Evento.IndicDesoneraFolha.ConverterParaSByte(),
                    indOptRegEletron = Evento.IndicOpcRegEletron.ConverterParaSByte(),
                    indEntEd = Evento.IndicEntEducBenef,
                    indEtt = Evento.IndicEmprTrabTemp,
                    nrRegEtt = Evento.NrRegEmprTrabTemp
                }
            };

            // Same presence rule as in the inclusion mapper: the Specified flag follows the
            // string, and the conversion runs only when the string is non-empty.
            Alteracao.infoCadastro.indCoopSpecified = !string.IsNullOrEmpty(Evento.IndicativoCooperativa);
            if (Alteracao.infoCadastro.indCoopSpecified) Alteracao.infoCadastro.indCoop = Evento.IndicativoCooperativa.ConverterParaSByte();

            Alteracao.infoCadastro.indConstrSpecified = !string.IsNullOrEmpty(Evento.IndicativoConstrutora);
            if (Alteracao.infoCadastro.indConstrSpecified) Alteracao.infoCadastro.indConstr = Evento.IndicativoConstrutora.ConverterParaSByte();

            #region Isenção

            // Same precondition as for inclusion: a non-empty SiglaMinLeiIsencao requires both the
            // issue and the expiry date, or Value throws.
            Alteracao.infoCadastro.dadosIsencao = string.IsNullOrEmpty(Evento.SiglaMinLeiIsencao)
                ? null
                : new TInfoEmpregadorDadosIsencao {
                    ideMinLei = Evento.SiglaMinLeiIsencao,
                    nrCertif = Evento.NroCertificadoIsencao,
                    dtEmisCertif = Evento.DtEmissaoCertIsencao.Value,
                    dtVencCertif = Evento.DtVenctoCertIsencao.Value,
                    nrProtRenov = Evento.NrProtRenovacaoCert,
                    dtProtRenov = Evento.DtProtRenovacaoCert.GetValueOrDefault(),
                    dtProtRenovSpecified = Evento.DtProtRenovacaoCert.HasValue,
                    dtDou = Evento.DtPublicacaoDOU.GetValueOrDefault(),
                    dtDouSpecified = Evento.DtPublicacaoDOU.HasValue,
                    pagDou = Evento.PaginaPublicacaoDOU.ConverterParaString()
                };

            #endregion

            #region Contato

            // Always created, as in the inclusion mapper.
            Alteracao.infoCadastro.contato = new TInfoEmpregadorContato {
                nmCtt = Evento.NomeContatoeSocial,
                cpfCtt = Evento.CPFContatoeSocial,
                foneFixo = Evento.FoneFixoContato,
                foneCel = Evento.FoneCelularContato,
                email = Evento.EmailContato
            };

            #endregion

            #region Informações de Órgão Público

            // Keyed on NumeroSIAFI, with infoEFR and infoEnte each keyed on their own field,
            // exactly as for inclusion.
            Alteracao.infoCadastro.infoOP = string.IsNullOrEmpty(Evento.NumeroSIAFI)
                ? null
                : new TInfoEmpregadorInfoOP {
                    nrSiafi = Evento.NumeroSIAFI,
                    infoEFR = string.IsNullOrEmpty(Evento.EnteFederResponsavel)
                        ? null
                        : new TInfoEmpregadorInfoOPInfoEFR {
                            ideEFR = Evento.EnteFederResponsavel,
                            cnpjEFR = Evento.CNPJEFR
                        },
                    infoEnte = string.IsNullOrEmpty(Evento.NomeEFR)
                        ? null
                        : new TInfoEmpregadorInfoOPInfoEnte {
                            nmEnte = Evento.NomeEFR,
                            uf = Evento.RPPSUFEF.ConverterParaEnumerador<TInfoEmpregadorInfoOPInfoEnteUF>(),
                            codMunic = Evento.RPPSCodigoMunicipioEF,
                            indRPPS = Evento.RPPSOrgaoPublico,
                            subteto = Evento.RPPSPoderSubteto.ConverterParaSByte(),
                            vrSubteto = Evento.RPPSValorSubteto
                        }
                };

            #endregion

            #region Informações de Organismo Internacional Multilateral

            // Dropped when IndicAcordoInternac is null or empty.
            Alteracao.infoCadastro.infoOrgInternacional = string.IsNullOrEmpty(Evento.IndicAcordoInternac)
                ? null
                : new TInfoEmpregadorInfoOrgInternacional {
                    indAcordoIsenMulta = Evento.IndicAcordoInternac.ConverterParaSByte()
                };

            #endregion

            // Null or a single-element list, keyed on InscricaoSoftHouse.
            Alteracao.infoCadastro.softwareHouse = string.IsNullOrEmpty(Evento.InscricaoSoftHouse)
                ? null
                : new List<TInfoEmpregadorSoftwareHouse> { new TInfoEmpregadorSoftwareHouse {
                        cnpjSoftHouse = Evento.InscricaoSoftHouse,
                        nmRazao = Evento.NomeRazaoSoftHouse,
                        nmCont = Evento.NomeContatoSoftHouse,
                        telefone = Evento.TelefoneSoftHouse,
                        email = Evento.EmailSoftHouse
                } };


            #region Informações Complementares

            // Always present; each situation child depends on its own indicator string.
            Alteracao.infoCadastro.infoComplementares = new TInfoEmpregadorInfoComplementares {
                situacaoPJ = string.IsNullOrEmpty(Evento.IndicSituacaoEspecial)
                    ? null
                    : new TInfoEmpregadorInfoComplementaresSituacaoPJ {
                        indSitPJ = Evento.IndicSituacaoEspecial.ConverterParaSByte()
                    },
                situacaoPF = string.IsNullOrEmpty(Evento.IndicSitPessoaFisica)
                    ? null
                    : new TInfoEmpregadorInfoComplementaresSituacaoPF {
                        indSitPF = Evento.IndicSitPessoaFisica.ConverterParaSByte()
                    }
            };

            #endregion

            // novaValidade is emitted only when NovaValidadeIni has a value, and its fimValid
            // stays null when NovaValidadeFim is empty. Example: a start value with no end value
            // gives a period holding only the iniValid formatted by FormatoAnoMes. With no start
            // value the whole element is null, even if an end value exists.
            Alteracao.novaValidade = (!Evento.NovaValidadeIni.HasValue) ? null : new TPeriodoValidade {
                iniValid = Evento.NovaValidadeIni.FormatoAnoMes(),
                fimValid = (!Evento.NovaValidadeFim.HasValue) ? null : Evento.NovaValidadeFim.FormatoAnoMes()
            };

            return Alteracao;
        }

        /// <summary>
        /// An exclusion carries only the identifying validity period. No registration data is
        /// mapped, so only InicioValidade and TerminoValidade matter for this operation.
        /// </summary>
        private eSocialEvtInfoEmpregadorInfoEmpregadorExclusao MapearEventoParaExclusao(EventoDeInformacoesDoEmpregador Evento)
        {
            var Exclusao = new eSocialEvtInfoEmpregadorInfoEmpregadorExclusao {
                idePeriodo = new TIdePeriodo {
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = (!Evento.TerminoValidade.HasValue) ? null : Evento.TerminoValidade.FormatoAnoMes()
                }
            };

            return Exclusao;
        }

        /// <summary>
        /// Starts from the entity that the base repository returns for this id, then overwrites the
        /// S-1000 fields from RheSocialEventos1000. Rows[0] requires at least one matching row;
        /// with none, the DataRowCollection indexer throws IndexOutOfRangeException. If several
        /// rows match, only the first is used. Dates and the page number are read as nullable, and
        /// those nulls later decide which Specified flags are set and which groups the mappers
        /// omit.
        /// </summary>
        public override EventoDeInformacoesDoEmpregador ObterPorId(string EventoeSocial)
        {
            var Evento = base.ObterPorId(EventoeSocial);

            // The parameter name must match the :EventoeSocial placeholder in the query below.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            var Tabelas = ServicoDeDados.ExecutarConsulta(@"
            Select
                InicioValidade,
                TerminoValidade,
                NomeContribuinte,
                ClassificTributaria,
                NaturezaJuridicaeSocial,
                IndicativoCooperativa,
                IndicativoConstrutora,
                IndicDesoneraFolha,
                IndicOpcRegEletron,
                MultTabRubricas,
                IndicEntEducBenef,
                IndicEmprTrabTemp,
                NrRegEmprTrabTemp,
                SiglaMinLeiIsencao,
                NroCertificadoIsencao,
                DtEmissaoCertIsencao,
                DtVenctoCertIsencao,
                NrProtRenovacaoCert,
                DtProtRenovacaoCert,
                DtPublicacaoDOU,
                PaginaPublicacaoDOU,
                NomeContatoeSocial,
                CPFContatoeSocial,
                FoneFixoContato,
                FoneCelularContato,
                EmailContato,
                NumeroSIAFI,
                EnteFederResponsavel,
                CNPJEFR,
                NomeEFR,
                RPPSUFEF,
                RPPSCodigoMunicipioEF,
                RPPSOrgaoPublico,
                RPPSPoderSubteto,
                RPPSValorSubteto,
                IndicAcordoInternac,
                InscricaoSoftHouse,
                NomeRazaoSoftHouse,
                NomeContatoSoftHouse,
                TelefoneSoftHouse,
                EmailSoftHouse,
                IndicSituacaoEspecial,
                IndicSitPessoaFisica,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1000
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];


            Evento.InicioValidade = Tabelas.Campo<DateTime?>("InicioValidade");
            Evento.TerminoValidade = Tabelas.Campo<DateTime?>("TerminoValidade");
            Evento.NomeContribuinte = Tabelas.Campo<string>("NomeContribuinte");
            Evento.ClassificTributaria = Tabelas.Campo<string>("ClassificTributaria");
            Evento.NaturezaJuridicaeSocial = Tabelas.Campo<string>("NaturezaJuridicaeSocial");
            Evento.IndicativoCooperativa = Tabelas.Campo<string>("IndicativoCooperativa");
            Evento.IndicativoConstrutora = Tabelas.Campo<string>("IndicativoConstrutora");
            Evento.IndicDesoneraFolha = Tabelas.Campo<string>("IndicDesoneraFolha");
            Evento.IndicOpcRegEletron = Tabelas.Campo<string>("IndicOpcRegEletron");
            Evento.IndicEntEducBenef = Tabelas.Campo<string>("IndicEntEducBenef");
            Evento.IndicEmprTrabTemp = Tabelas.Campo<string>("IndicEmprTrabTemp");
            Evento.NrRegEmprTrabTemp = Tabelas.Campo<string>("NrRegEmprTrabTemp");
            Evento.SiglaMinLeiIsencao = Tabelas.Campo<string>("SiglaMinLeiIsencao");
            Evento.NroCertificadoIsencao = Tabelas.Campo<string>("NroCertificadoIsencao");
            Evento.DtEmissaoCertIsencao = Tabelas.Campo<DateTime?>("DtEmissaoCertIsencao");
            Evento.DtVenctoCertIsencao = Tabelas.Campo<DateTime?>("DtVenctoCertIsencao");
            Evento.NrProtRenovacaoCert = Tabelas.Campo<string>("NrProtRenovacaoCert");
            Evento.DtProtRenovacaoCert = Tabelas.Campo<DateTime?>("DtProtRenovacaoCert");
            Evento.DtPublicacaoDOU = Tabelas.Campo<DateTime?>("DtPublicacaoDOU");
            Evento.PaginaPublicacaoDOU = Tabelas.Campo<int?>("PaginaPublicacaoDOU");
            Evento.NomeContatoeSocial = Tabelas.Campo<string>("NomeContatoeSocial");
            Evento.CPFContatoeSocial = Tabelas.Campo<string>("CPFContatoeSocial");
            Evento.FoneFixoContato = Tabelas.Campo<string>("FoneFixoContato");
            Evento.FoneCelularContato = Tabelas.Campo<string>("FoneCelularContato");
            Evento.EmailContato = Tabelas.Campo<string>("EmailContato");
            Evento.NumeroSIAFI = Tabelas.Campo<string>("NumeroSIAFI");
            Evento.EnteFederResponsavel = Tabelas.Campo<string>("EnteFederResponsavel");
            Evento.CNPJEFR = Tabelas.Campo<string>("CNPJEFR");
            Evento.NomeEFR = Tabelas.Campo<string>("NomeEFR");
            Evento.RPPSUFEF = Tabelas.Campo<string>("RPPSUFEF");
            Evento.RPPSCodigoMunicipioEF = Tabelas.Campo<string>("RPPSCodigoMunicipioEF");
            Evento.RPPSOrgaoPublico = Tabelas.Campo<string>("RPPSOrgaoPublico");
            Evento.RPPSPoderSubteto = Tabelas.Campo<string>("RPPSPoderSubteto");
            Evento.RPPSValorSubteto = Tabelas.Campo<decimal>("RPPSValorSubteto");
            Evento.IndicAcordoInternac = Tabelas.Campo<string>("IndicAcordoInternac");
            Evento.InscricaoSoftHouse = Tabelas.Campo<string>("InscricaoSoftHouse");
            Evento.NomeRazaoSoftHouse = Tabelas.Campo<string>("NomeRazaoSoftHouse");
            Evento.NomeContatoSoftHouse = Tabelas.Campo<string>("NomeContatoSoftHouse");
            Evento.TelefoneSoftHouse = Tabelas.Campo<string>("TelefoneSoftHouse");
            Evento.EmailSoftHouse = Tabelas.Campo<string>("EmailSoftHouse");
            Evento.IndicSituacaoEspecial = Tabelas.Campo<string>("IndicSituacaoEspecial");
            Evento.IndicSitPessoaFisica = Tabelas.Campo<string>("IndicSitPessoaFisica");
            Evento.NovaValidadeIni = Tabelas.Campo<DateTime?>("NovaValidadeIni");
            Evento.NovaValidadeFim = Tabelas.Campo<DateTime?>("NovaValidadeFim");

            return Evento;
        }

        /// <summary>
        /// Runs the base edit first, then passes this event's table name to EditarCamposBase.
        /// </summary>
        public override void Editar(EventoDeInformacoesDoEmpregador Evento)
        {
            base.Editar(Evento);

            #region Informações Básicas

            EditarCamposBase(Evento, "RHeSocialEventos1000");

            #endregion

        }


        /// <summary>
        /// Builds the envelope first, with an empty infoEmpregador. The environment and emission
        /// process come from configuration. The employer inscription is resolved from the company,
        /// inscription type and number by the common-information service. Item is then filled with
        /// one of three payload types according to TipoOperacaoeSocial; any other operation value
        /// leaves Item unset.
        /// </summary>
        public override EventoDoeSocialDeInformacoesDoEmpregador MapearEventoParaEventoDoeSocial(EventoDeInformacoesDoEmpregador Evento)
        {
            // This construction sits outside the try, so failures in the configuration reads or
            // the inscription lookup reach the caller without being wrapped.
            var eventoDoeSocial = new EventoDoeSocialDeInformacoesDoEmpregador {
                evtInfoEmpregador = new eSocialEvtInfoEmpregador {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor()
                    },
                    ideEmpregador = new TEmpregador {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    infoEmpregador = new eSocialEvtInfoEmpregadorInfoEmpregador()
                }
            };

            // Only the payload mappers are guarded. For example, an exemption record without its
            // issue date fails inside MapearEventoParaInclusao and is caught here.
            try
            {
                if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                    eventoDoeSocial.evtInfoEmpregador.infoEmpregador.Item = MapearEventoParaInclusao(Evento);
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                    eventoDoeSocial.evtInfoEmpregador.infoEmpregador.Item = MapearEventoParaAlteracao(Evento);
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                    eventoDoeSocial.evtInfoEmpregador.infoEmpregador.Item = MapearEventoParaExclusao(Evento);
            }
            catch (Exception ex)
            {
                // The new exception's message names the operation's description and the event id,
                // and keeps the mapper's exception as InnerException for diagnosis.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-1000 - Informações do Empregador. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }

            return eventoDoeSocial;
        }

        #endregion

    }
}
