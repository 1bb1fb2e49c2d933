/*
 * Turns an employer-information event into the eSocial S-1000 message object and loads or saves
 * that event's own columns in the RheSocialEventos1000 table, on top of the generic event
 * repository. MapearEventoParaEventoDoeSocial builds the common header, then looks at the event's
 * TipoOperacaoeSocial and hands the event to exactly one of three private mappers: inclusion,
 * alteration or exclusion. The inclusion and alteration mappers copy the same registration fields.
 * The alteration mapper also fills a new validity period, and the exclusion mapper sends only the
 * period being removed. ObterPorId and Editar each call the base class first and then deal with
 * this event's extra columns.
 */
using Dados.Base.Extensoes;
using Dominio.Base.Extensoes;
using Dominio.Base.TiposComplexos;
using Dominio.InformacoesDoEmpregador.Versao_2_3.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_3.EntidadesDoeSocial;
using Dominio.InformacoesDoEmpregador.Versao_2_3.Repositorios;
using Dados.Repositorios.Eventos;
using System;
using System.Collections.Generic;
using Dominio.Base.Eventos.Repositorios;

namespace Dados.InformacoesDoEmpregador.Versao_2_3.Repositorios
{
    /// <summary>
    /// Repository for the employer-information event. It pairs the domain entity
    /// EventoDeInformacoesDoEmpregador with the serialisable eSocial type
    /// EventoDoeSocialDeInformacoesDoEmpregador through the generic RepositorioDeEvento.
    /// </summary>
    public class RepositorioDeInformacoesDoEmpregador : RepositorioDeEvento<EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>, IRepositorioDeInformacoesDoEmpregador
    {
        #region Métodos Herdados

        /// <summary>
        /// Builds the inclusion body of the message. Optional groups are created only when their
        /// key field is filled, so empty entity fields leave those groups null rather than
        /// producing empty elements.
        /// </summary>
        private eSocialEvtInfoEmpregadorInfoEmpregadorInclusao MapearEventoParaInclusao(EventoDeInformacoesDoEmpregador Evento)
        {
            var evento = new eSocialEvtInfoEmpregadorInfoEmpregadorInclusao
            {
                idePeriodo = new TIdePeriodo
                {
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = !Evento.TerminoValidade.HasValue ? null : Evento.TerminoValidade.FormatoAnoMes(),
                },
                infoCadastro = new TInfoEmpregador
                {
                    nmRazao = Evento.NomeContribuinte,
                    classTrib = Evento.ClassificTributaria,
                    natJurid = Evento.NaturezaJuridicaeSocial,
                    indDesFolha = Evento.IndicDesoneraFolha.ConverterParaSByte(),
                    indOptRegEletron = Evento.IndicOpcRegEletron.ConverterParaSByte(),
                    multTabRubricas = Evento.MultTabRubricas,
                    indEntEd = Evento.IndicEntEducBenef,
                    indEtt = Evento.IndicEmprTrabTemp,
                    nrRegEtt = Evento.NrRegEmprTrabTemp,
                }
            };
            // Follows the XmlSerializer "Specified" convention: when the flag is false, indCoop is
            // left out of the XML. The string is converted only when it is non-empty, so an empty
            // indicator never reaches ConverterParaSByte.
            evento.infoCadastro.indCoopSpecified = !String.IsNullOrEmpty(Evento.IndicativoCooperativa);
            if (evento.infoCadastro.indCoopSpecified)
            {
                evento.infoCadastro.indCoop = Evento.IndicativoCooperativa.ConverterParaSByte();
            }
            // Same pattern as the cooperative indicator: an empty IndicativoConstrutora clears the
            // flag and skips the conversion.
            evento.infoCadastro.indConstrSpecified = !String.IsNullOrEmpty(Evento.IndicativoConstrutora);
            if (evento.infoCadastro.indConstrSpecified)
            {
                evento.infoCadastro.indConstr = Evento.IndicativoConstrutora.ConverterParaSByte();
            }
            // The exemption group exists only when SiglaMinLeiIsencao is filled. In that case
            // DtEmissaoCertIsencao and DtVenctoCertIsencao must have values, because
            // Nullable.Value throws InvalidOperationException when they are null. The
            // renewal-protocol and publication dates are optional instead: GetValueOrDefault fills
            // the field, and the matching Specified flag, false when the date is null, keeps the
            // default date out of the XML.
            evento.infoCadastro.dadosIsencao = String.IsNullOrEmpty(Evento.SiglaMinLeiIsencao) ? null : new TInfoEmpregadorDadosIsencao
            {
                ideMinLei = Evento.SiglaMinLeiIsencao,
                nrCertif = Evento.NroCertificadoIsencao,
                dtEmisCertif = Evento.DtEmissaoCertIsencao.Value,
                dtVencCertif = Evento.DtVenctoCertIsencao.Value,
                nrProtRenov = Evento.NrProtRenovacaoCert,
                dtProtRenov = Evento.DtProtRenovacaoCert.GetValueOrDefault(),
                dtProtRenovSpecified = Evento.DtProtRenovacaoCert.HasValue,
                dtDou = Evento.DtPublicacaoDOU.GetValueOrDefault(),
                dtDouSpecified = Evento.DtPublicacaoDOU.HasValue,
                pagDou = Evento.PaginaPublicacaoDOU.ConverterParaString(),
            };
            // The contact group is always created, even when every contact field on the entity is
            // null.
            evento.infoCadastro.contato = new TInfoEmpregadorContato
            {
                nmCtt = Evento.NomeContatoeSocial,
                cpfCtt = Evento.CPFContatoeSocial,
                foneFixo = Evento.FoneFixoContato,
                foneCel = Evento.FoneCelularContato,
                email = Evento.EmailContato,
            };
            // The public-body group depends on NumeroSIAFI. Inside it, infoEFR and infoEnte each
            // depend on their own key field, EnteFederResponsavel and NomeEFR. So a SIAFI number
            // alone produces infoOP with both children null.
            evento.infoCadastro.infoOP = String.IsNullOrEmpty(Evento.NumeroSIAFI) ? null : new TInfoEmpregadorInfoOP
            {
                nrSiafi = Evento.NumeroSIAFI,
                infoEFR = String.IsNullOrEmpty(Evento.EnteFederResponsavel) ? null : new TInfoEmpregadorInfoOPInfoEFR
                {
                    ideEFR = Evento.EnteFederResponsavel,
                    cnpjEFR = Evento.CNPJEFR,
                },
                infoEnte = String.IsNullOrEmpty(Evento.NomeEFR) ? null : new TInfoEmpregadorInfoOPInfoEnte
                {
                    nmEnte = Evento.NomeEFR,
                    uf = Evento.RPPSUFEF.ConverterParaEnumerador<TInfoEmpregadorInfoOPInfoEnteUF>(),
                    codMunic = Evento.RPPSCodigoMunicipioEF,
                    indRPPS = Evento.RPPSOrgaoPublico,
                    subteto = Evento.RPPSPoderSubteto.ConverterParaSByte(),
                    vrSubteto = Evento.RPPSValorSubteto,
                },
            };
            // The international-organisation group is sent only when IndicAcordoInternac has a
            // value.
            evento.infoCadastro.infoOrgInternacional = String.IsNullOrEmpty(Evento.IndicAcordoInternac) ? null : new TInfoEmpregadorInfoOrgInternacional
            {
                indAcordoIsenMulta = Evento.IndicAcordoInternac.ConverterParaSByte(),
            };
            // The schema allows a list of software houses, but the entity holds one set of fields.
            // The list therefore has either one element, when InscricaoSoftHouse is filled, or is
            // null.
            evento.infoCadastro.softwareHouse = String.IsNullOrEmpty(Evento.InscricaoSoftHouse) ? null : new List<TInfoEmpregadorSoftwareHouse>
            {
                new TInfoEmpregadorSoftwareHouse {
                    cnpjSoftHouse = Evento.InscricaoSoftHouse,
                    nmRazao = Evento.NomeRazaoSoftHouse,
                    nmCont = Evento.NomeContatoSoftHouse,
                    telefone = Evento.TelefoneSoftHouse,
                    email = Evento.EmailSoftHouse,
                }
            };
            // The complementary-information container is always created. Its PJ and PF situation
            // children are each null unless their own indicator string is filled.
            evento.infoCadastro.infoComplementares = new TInfoEmpregadorInfoComplementares
            {
                situacaoPJ = String.IsNullOrEmpty(Evento.IndicSituacaoEspecial) ? null : new TInfoEmpregadorInfoComplementaresSituacaoPJ
                {
                    indSitPJ = Evento.IndicSituacaoEspecial.ConverterParaSByte(),
                },
                situacaoPF = String.IsNullOrEmpty(Evento.IndicSitPessoaFisica) ? null : new TInfoEmpregadorInfoComplementaresSituacaoPF
                {
                    indSitPF = Evento.IndicSitPessoaFisica.ConverterParaSByte(),
                },
            };
            // Returned to MapearEventoParaEventoDoeSocial, which stores it in infoEmpregador.Item.
            return evento;
        }

        /// <summary>
        /// Builds the alteration body. It copies the same registration fields and optional groups
        /// as MapearEventoParaInclusao, so a change to one mapper's field rules usually has to be
        /// repeated here. It then adds the new validity period.
        /// </summary>
        private eSocialEvtInfoEmpregadorInfoEmpregadorAlteracao MapearEventoParaAlteracao(EventoDeInformacoesDoEmpregador Evento)
        {
            var evento = new eSocialEvtInfoEmpregadorInfoEmpregadorAlteracao
            {
                idePeriodo = new TIdePeriodo
                {
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade.FormatoAnoMes(),
                },
                infoCadastro = new TInfoEmpregador
                {
                    nmRazao = Evento.NomeContribuinte,
                    classTrib = Evento.ClassificTributaria,
                    natJurid = Evento.NaturezaJuridicaeSocial,
                    indDesFolha = Evento.IndicDesoneraFolha.ConverterParaSByte(),
                    indOptRegEletron = Evento.IndicOpcRegEletron.ConverterParaSByte(),
                    multTabRubricas = Evento.MultTabRubricas,
                    indEntEd = Evento.IndicEntEducBenef,
                    indEtt = Evento.IndicEmprTrabTemp,
                    nrRegEtt = Evento.NrRegEmprTrabTemp,
                }
            };
            // Same Specified handling as in the inclusion mapper: empty indicator strings leave
            // the element out and are never converted.
            evento.infoCadastro.indCoopSpecified = !String.IsNullOrEmpty(Evento.IndicativoCooperativa);
            if (evento.infoCadastro.indCoopSpecified)
            {
                evento.infoCadastro.indCoop = Evento.IndicativoCooperativa.ConverterParaSByte();
            }
            evento.infoCadastro.indConstrSpecified = !String.IsNullOrEmpty(Evento.IndicativoConstrutora);
            if (evento.infoCadastro.indConstrSpecified)
            {
                evento.infoCadastro.indConstr = Evento.IndicativoConstrutora.ConverterParaSByte();
            }
            // As in the inclusion mapper, a filled SiglaMinLeiIsencao requires both the issue date
            // and the expiry date to be non-null.
            evento.infoCadastro.dadosIsencao = String.IsNullOrEmpty(Evento.SiglaMinLeiIsencao) ? null : new TInfoEmpregadorDadosIsencao
            {
                ideMinLei = Evento.SiglaMinLeiIsencao,
                nrCertif = Evento.NroCertificadoIsencao,
                dtEmisCertif = Evento.DtEmissaoCertIsencao.Value,
                dtVencCertif = Evento.DtVenctoCertIsencao.Value,
                nrProtRenov = Evento.NrProtRenovacaoCert,
                dtProtRenov = Evento.DtProtRenovacaoCert.GetValueOrDefault(),
                dtProtRenovSpecified = Evento.DtProtRenovacaoCert.HasValue,
                dtDou = Evento.DtPublicacaoDOU.GetValueOrDefault(),
                dtDouSpecified = Evento.DtPublicacaoDOU.HasValue,
                pagDou = Evento.PaginaPublicacaoDOU.ConverterParaString(),
            };
            evento.infoCadastro.contato = new TInfoEmpregadorContato
            {
                nmCtt = Evento.NomeContatoeSocial,
                cpfCtt = Evento.CPFContatoeSocial,
                foneFixo = Evento.FoneFixoContato,
                foneCel = Evento.FoneCelularContato,
                email = Evento.EmailContato,
            };
            // Public-body data is nested the same way as in inclusion: no NumeroSIAFI means no
            // infoOP at all, whatever the other fields hold.
            evento.infoCadastro.infoOP = String.IsNullOrEmpty(Evento.NumeroSIAFI) ? null : new TInfoEmpregadorInfoOP
            {
                nrSiafi = Evento.NumeroSIAFI,
                infoEFR = String.IsNullOrEmpty(Evento.EnteFederResponsavel) ? null : new TInfoEmpregadorInfoOPInfoEFR
                {
                    ideEFR = Evento.EnteFederResponsavel,
                    cnpjEFR = Evento.CNPJEFR,
                },
                infoEnte = String.IsNullOrEmpty(Evento.NomeEFR) ? null : new TInfoEmpregadorInfoOPInfoEnte
                {
                    nmEnte = Evento.NomeEFR,
                    uf = Evento.RPPSUFEF.ConverterParaEnumerador<TInfoEmpregadorInfoOPInfoEnteUF>(),
                    codMunic = Evento.RPPSCodigoMunicipioEF,
                    indRPPS = Evento.RPPSOrgaoPublico,
                    subteto = Evento.RPPSPoderSubteto.ConverterParaSByte(),
                    vrSubteto = Evento.RPPSValorSubteto,
                },
            };
            evento.infoCadastro.infoOrgInternacional = String.IsNullOrEmpty(Evento.IndicAcordoInternac) ? null : new TInfoEmpregadorInfoOrgInternacional
            {
                indAcordoIsenMulta = Evento.IndicAcordoInternac.ConverterParaSByte(),
            };
            // At most one software-house entry, built only when InscricaoSoftHouse is non-empty.
            evento.infoCadastro.softwareHouse = String.IsNullOrEmpty(Evento.InscricaoSoftHouse) ? null : new List<TInfoEmpregadorSoftwareHouse>
            {
                new TInfoEmpregadorSoftwareHouse {
                    cnpjSoftHouse = Evento.InscricaoSoftHouse,
                    nmRazao = Evento.NomeRazaoSoftHouse,
                    nmCont = Evento.NomeContatoSoftHouse,
                    telefone = Evento.TelefoneSoftHouse,
                    email = Evento.EmailSoftHouse,
                }
            };
            evento.infoCadastro.infoComplementares = new TInfoEmpregadorInfoComplementares
            {
                situacaoPJ = String.IsNullOrEmpty(Evento.IndicSituacaoEspecial) ? null : new TInfoEmpregadorInfoComplementaresSituacaoPJ
                {
                    indSitPJ = Evento.IndicSituacaoEspecial.ConverterParaSByte(),
                },
                situacaoPF = String.IsNullOrEmpty(Evento.IndicSitPessoaFisica) ? null : new TInfoEmpregadorInfoComplementaresSituacaoPF
                {
                    indSitPF = Evento.IndicSitPessoaFisica.ConverterParaSByte(),
                },
            };
            // Only the alteration carries novaValidade, and only when NovaValidadeIni has a value.
            // Its end month is optional. For example, a start of March 2024 with no end gives a
            // period that starts in 2024-03 and stays open.
            evento.novaValidade = !Evento.NovaValidadeIni.HasValue ? null : new TPeriodoValidade
            {
                iniValid = Evento.NovaValidadeIni.FormatoAnoMes(),
                fimValid = !Evento.NovaValidadeFim.HasValue ? null : Evento.NovaValidadeFim.FormatoAnoMes(),
            };
            return evento;
        }

        /// <summary>
        /// The exclusion body holds only the identification period of the record being removed.
        /// None of the registration fields are sent.
        /// </summary>
        private eSocialEvtInfoEmpregadorInfoEmpregadorExclusao MapearEventoParaExclusao(EventoDeInformacoesDoEmpregador Evento)
        {
            var evento = new eSocialEvtInfoEmpregadorInfoEmpregadorExclusao
            {
                idePeriodo = new TIdePeriodo
                {
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = !Evento.TerminoValidade.HasValue ? null : Evento.TerminoValidade.FormatoAnoMes(),
                },
            };
            return evento;
        }

        /// <summary>
        /// Loads the common event data through the base class, then reads this event's columns from
        /// RheSocialEventos1000 for the same EventoeSocial key and copies them onto the object the
        /// base returned.
        /// </summary>
        public override EventoDeInformacoesDoEmpregador ObterPorId(string EventoeSocial)
        {
            // The base call must come first, because it creates the object that the lines below
            // fill.
            var retorno = base.ObterPorId(EventoeSocial);
            // Binds the key for the :EventoeSocial placeholder in the query below. The name must
            // match the placeholder exactly.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Only the first returned row is used, so the key is expected to match one row. If no
            // row matches, indexing Rows[0] fails rather than returning null.
            var dr = ServicoDeDados.ExecutarConsulta(@"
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
            // Each column is read by name through Campo<T>. The type argument must agree with the
            // entity property, for example DateTime? for optional dates and int? for the
            // publication page.
            retorno.InicioValidade = dr.Campo<DateTime?>("InicioValidade");
            retorno.TerminoValidade = dr.Campo<DateTime?>("TerminoValidade");
            retorno.NomeContribuinte = dr.Campo<string>("NomeContribuinte");
            retorno.ClassificTributaria = dr.Campo<string>("ClassificTributaria");
            retorno.NaturezaJuridicaeSocial = dr.Campo<string>("NaturezaJuridicaeSocial");
            retorno.IndicativoCooperativa = dr.Campo<string>("IndicativoCooperativa");
            retorno.IndicativoConstrutora = dr.Campo<string>("IndicativoConstrutora");
            retorno.IndicDesoneraFolha = dr.Campo<string>("IndicDesoneraFolha");
            retorno.IndicOpcRegEletron = dr.Campo<string>("IndicOpcRegEletron");
            retorno.MultTabRubricas = dr.Campo<string>("MultTabRubricas");
            retorno.IndicEntEducBenef = dr.Campo<string>("IndicEntEducBenef");
            retorno.IndicEmprTrabTemp = dr.Campo<string>("IndicEmprTrabTemp");
            retorno.NrRegEmprTrabTemp = dr.Campo<string>("NrRegEmprTrabTemp");
            retorno.SiglaMinLeiIsencao = dr.Campo<string>("SiglaMinLeiIsencao");
            retorno.NroCertificadoIsencao = dr.Campo<string>("NroCertificadoIsencao");
            retorno.DtEmissaoCertIsencao = dr.Campo<DateTime?>("DtEmissaoCertIsencao");
            retorno.DtVenctoCertIsencao = dr.Campo<DateTime?>("DtVenctoCertIsencao");
            retorno.NrProtRenovacaoCert = dr.Campo<string>("NrProtRenovacaoCert");
            retorno.DtProtRenovacaoCert = dr.Campo<DateTime?>("DtProtRenovacaoCert");
            retorno.DtPublicacaoDOU = dr.Campo<DateTime?>("DtPublicacaoDOU");
            // The publication page is read as a nullable int. The mappers later turn it into text
            // with ConverterParaString.
            retorno.PaginaPublicacaoDOU = dr.Campo<int?>("PaginaPublicacaoDOU");
            retorno.NomeContatoeSocial = dr.Campo<string>("NomeContatoeSocial");
            retorno.CPFContatoeSocial = dr.Campo<string>("CPFContatoeSocial");
            retorno.FoneFixoContato = dr.Campo<string>("FoneFixoContato");
            retorno.FoneCelularContato = dr.Campo<string>("FoneCelularContato");
            retorno.EmailContato = dr.Campo<string>("EmailContato");
            retorno.NumeroSIAFI = dr.Campo<string>("NumeroSIAFI");
            retorno.EnteFederResponsavel = dr.Campo<string>("EnteFederResponsavel");
            retorno.CNPJEFR = dr.Campo<string>("CNPJEFR");
            retorno.NomeEFR = dr.Campo<string>("NomeEFR");
            retorno.RPPSUFEF = dr.Campo<string>("RPPSUFEF");
            retorno.RPPSCodigoMunicipioEF = dr.Campo<string>("RPPSCodigoMunicipioEF");
            retorno.RPPSOrgaoPublico = dr.Campo<string>("RPPSOrgaoPublico");
            retorno.RPPSPoderSubteto = dr.Campo<string>("RPPSPoderSubteto");
            // The sub-ceiling value is read as a non-nullable decimal, unlike the nullable dates
            // and the page number around it.
            retorno.RPPSValorSubteto = dr.Campo<decimal>("RPPSValorSubteto");
            retorno.IndicAcordoInternac = dr.Campo<string>("IndicAcordoInternac");
            retorno.InscricaoSoftHouse = dr.Campo<string>("InscricaoSoftHouse");
            retorno.NomeRazaoSoftHouse = dr.Campo<string>("NomeRazaoSoftHouse");
            retorno.NomeContatoSoftHouse = dr.Campo<string>("NomeContatoSoftHouse");
            retorno.TelefoneSoftHouse = dr.Campo<string>("TelefoneSoftHouse");
            retorno.EmailSoftHouse = dr.Campo<string>("EmailSoftHouse");
            retorno.IndicSituacaoEspecial = dr.Campo<string>("IndicSituacaoEspecial");
            retorno.IndicSitPessoaFisica = dr.Campo<string>("IndicSitPessoaFisica");
            retorno.NovaValidadeIni = dr.Campo<DateTime?>("NovaValidadeIni");
            retorno.NovaValidadeFim = dr.Campo<DateTime?>("NovaValidadeFim");
            // The returned entity carries both the base event data and every S-1000 column listed
            // in the query.
            return retorno;
        }

        /// <summary>
        /// Saves an edited event in two steps: the generic event data through the base class, then
        /// the shared base fields of the S-1000 table.
        /// </summary>
        public override void Editar(EventoDeInformacoesDoEmpregador Evento)
        {
            base.Editar(Evento);
            // EditarCamposBase receives the table name as a string, so it writes to the table this
            // event type is stored in.
            EditarCamposBase(Evento, "RHeSocialEventos1000");
        }

        /// <summary>
        /// Produces the complete serialisable S-1000 object. The header comes from configuration
        /// and shared services, and the body comes from the mapper that matches the operation type.
        /// </summary>
        public override EventoDoeSocialDeInformacoesDoEmpregador MapearEventoParaEventoDoeSocial(EventoDeInformacoesDoEmpregador Evento)
        {
            // Id reuses the event's EventoeSocial key. The environment comes from user settings,
            // the emission process from application settings, and the emitting-application version
            // from the shared service. infoEmpregador starts empty and gets its Item from the
            // branch below.
            var evento = new EventoDoeSocialDeInformacoesDoEmpregador
            {
                evtInfoEmpregador = new eSocialEvtInfoEmpregador
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor(),
                    },
                    ideEmpregador = new TEmpregador
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador),
                    },
                    //Dados do Evento.
                    infoEmpregador = new eSocialEvtInfoEmpregadorInfoEmpregador { }
                }
            };
            // Every mapping step runs inside this try, so any failure in the three mappers (a null
            // certificate date, a failed conversion) is reported with the operation and event key.
            try
            {
                // Exactly one of the three mappers runs. If TipoOperacaoeSocial is none of the
                // three values, Item keeps its default and the header-only object is returned.
                if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    evento.evtInfoEmpregador.infoEmpregador.Item = MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    evento.evtInfoEmpregador.infoEmpregador.Item = MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    evento.evtInfoEmpregador.infoEmpregador.Item = MapearEventoParaExclusao(Evento);
                }

            }
            catch (Exception Ex)
            {
                // Wraps the failure in a new Exception whose message names the operation
                // description and the EventoeSocial key. The original exception is kept as
                // InnerException so its stack trace is not lost.
                throw new Exception($"Erro ao mapear { Evento.TipoOperacaoeSocial.ObterDescricao() } do evento S-1000 - Informações do Empregador. EventoeSocial: { Evento.EventoeSocial }.", Ex);
            }
            // Returned only when mapping succeeded, or when no branch matched.
            return evento;
        }
        #endregion
    }
}
