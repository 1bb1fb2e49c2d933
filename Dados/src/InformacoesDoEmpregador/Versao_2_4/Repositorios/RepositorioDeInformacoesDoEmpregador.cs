/*
 * Converts employer-information events (called S-1000 in the error message) between the database,
 * the domain entity and the eSocial document model. ObterPorId first lets the base repository load
 * the common event data, then reads this event's own columns from one row of the event table and
 * copies them onto the entity. MapearEventoParaEventoDoeSocial builds the document envelope from
 * configuration and the common-information service, then fills its single payload item with one of
 * three private mappers chosen by the operation type. The inclusion and alteration mappers build
 * the same cadastral block field by field; alteration also adds a new validity period, and
 * exclusion sends only the period. Optional groups are left null when the string field that keys
 * them is empty, and each optional value-type field has a paired Specified flag set from whether
 * its source value is present.
 */
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.Extensoes;
using Dominio.Base.TiposComplexos;
using Dominio.InformacoesDoEmpregador.Versao_2_4.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_4.EntidadesDoeSocial;
using Dominio.InformacoesDoEmpregador.Versao_2_4.Repositorios;
using System;
using System.Collections.Generic;

namespace Dados.InformacoesDoEmpregador.Versao_2_4.Repositorios
{
    /// <summary>
    /// Repository for the employer-information event, typed by the domain entity and the eSocial
    /// document it maps to; loading, editing and envelope building come from RepositorioDeEvento,
    /// and this class extends them with the event's own columns and payload.
    /// </summary>
    public class RepositorioDeInformacoesDoEmpregador : RepositorioDeEvento<EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>, IRepositorioDeInformacoesDoEmpregador
    {
        #region Metodos auxiliares

        /// <summary>
        /// Builds the inclusion payload from the entity. The required cadastral fields are set
        /// directly, and each optional group is built only when the string field that keys it has
        /// content. Indicator strings are turned into sbyte codes with ConverterParaSByte.
        /// </summary>
        private eSocialEvtInfoEmpregadorInfoEmpregadorInclusao MapearEventoParaInclusao(EventoDeInformacoesDoEmpregador Evento)
        {
            // The validity start is always formatted as year-month. The end is null when
            // TerminoValidade has no value, so the period stays open-ended. The indicator fields
            // here are converted with no emptiness check, so they must already hold convertible
            // text.
            var evtInfoEmpregadorInfoEmpregadorInclusao = new eSocialEvtInfoEmpregadorInfoEmpregadorInclusao()
            {
                idePeriodo = new TIdePeriodo()
                {
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = !Evento.TerminoValidade.HasValue ? null : Evento.TerminoValidade.FormatoAnoMes(),
                },
                infoCadastro = new TInfoEmpregador()
                {
                    nmRazao = Evento.NomeContribuinte,
                    classTrib = Evento.ClassificTributaria,
                    natJurid = Evento.NaturezaJuridicaeSocial,
                    indDesFolha = Evento.IndicDesoneraFolha.ConverterParaSByte(),
                    indOptRegEletron = Evento.IndicOpcRegEletron.ConverterParaSByte(),
                    indEntEd = Evento.IndicEntEducBenef,
                    indEtt = Evento.IndicEmprTrabTemp,
                    nrRegEtt = Evento.NrRegEmprTrabTemp,
                }
            };

            // The flag is true only for a non-empty indicator. For example, an empty
            // IndicativoCooperativa sets the flag to false and leaves indCoop at its default, so
            // an empty string never reaches ConverterParaSByte.
            evtInfoEmpregadorInfoEmpregadorInclusao.infoCadastro.indCoopSpecified = !string.IsNullOrEmpty(Evento.IndicativoCooperativa);
            // The conversion runs only when the flag is set. This keeps the value and its flag
            // consistent.
            if (evtInfoEmpregadorInfoEmpregadorInclusao.infoCadastro.indCoopSpecified)
                evtInfoEmpregadorInfoEmpregadorInclusao.infoCadastro.indCoop = Evento.IndicativoCooperativa.ConverterParaSByte();

            // Same rule as the cooperative indicator: a null or empty IndicativoConstrutora leaves
            // indConstr unset and its flag false.
            evtInfoEmpregadorInfoEmpregadorInclusao.infoCadastro.indConstrSpecified = !string.IsNullOrEmpty(Evento.IndicativoConstrutora);
            if (evtInfoEmpregadorInfoEmpregadorInclusao.infoCadastro.indConstrSpecified)
                evtInfoEmpregadorInfoEmpregadorInclusao.infoCadastro.indConstr = Evento.IndicativoConstrutora.ConverterParaSByte();

            // The exemption block exists only when SiglaMinLeiIsencao has content. Inside it, both
            // certificate dates are read with .Value, so an exemption record must carry them; a
            // missing one throws InvalidOperationException, which the caller wraps. The renewal
            // and publication dates are optional: GetValueOrDefault fills the value and HasValue
            // drives the matching Specified flag.
            evtInfoEmpregadorInfoEmpregadorInclusao.infoCadastro.dadosIsencao = string.IsNullOrEmpty(Evento.SiglaMinLeiIsencao) ? null : new TInfoEmpregadorDadosIsencao()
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

            // The contact block is always created, even when every contact field is null.
            evtInfoEmpregadorInfoEmpregadorInclusao.infoCadastro.contato = new TInfoEmpregadorContato()
            {
                nmCtt = Evento.NomeContatoeSocial,
                cpfCtt = Evento.CPFContatoeSocial,
                foneFixo = Evento.FoneFixoContato,
                foneCel = Evento.FoneCelularContato,
                email = Evento.EmailContato,
            };

            // The public-body block depends on NumeroSIAFI. Its two children are gated
            // independently: infoEFR needs EnteFederResponsavel and infoEnte needs NomeEFR, so
            // either, both or neither may appear. The state code is turned into the generated UF
            // enumeration by ConverterParaEnumerador.
            evtInfoEmpregadorInfoEmpregadorInclusao.infoCadastro.infoOP = string.IsNullOrEmpty(Evento.NumeroSIAFI) ? null : new TInfoEmpregadorInfoOP()
            {
                nrSiafi = Evento.NumeroSIAFI,
                infoEFR = string.IsNullOrEmpty(Evento.EnteFederResponsavel) ? null : new TInfoEmpregadorInfoOPInfoEFR()
                {
                    ideEFR = Evento.EnteFederResponsavel,
                    cnpjEFR = Evento.CNPJEFR,
                },
                infoEnte = string.IsNullOrEmpty(Evento.NomeEFR) ? null : new TInfoEmpregadorInfoOPInfoEnte()
                {
                    nmEnte = Evento.NomeEFR,
                    uf = Evento.RPPSUFEF.ConverterParaEnumerador<TInfoEmpregadorInfoOPInfoEnteUF>(),
                    codMunic = Evento.RPPSCodigoMunicipioEF,
                    indRPPS = Evento.RPPSOrgaoPublico,
                    subteto = Evento.RPPSPoderSubteto.ConverterParaSByte(),
                    vrSubteto = Evento.RPPSValorSubteto,
                },
            };

            // The international-organization block appears only when IndicAcordoInternac is
            // non-empty. Its single field is then converted to an sbyte.
            evtInfoEmpregadorInfoEmpregadorInclusao.infoCadastro.infoOrgInternacional = string.IsNullOrEmpty(Evento.IndicAcordoInternac) ? null : new TInfoEmpregadorInfoOrgInternacional()
            {
                indAcordoIsenMulta = Evento.IndicAcordoInternac.ConverterParaSByte()
            };

            // The software-house list is null when InscricaoSoftHouse is empty. Otherwise it holds
            // exactly one entry, because the entity stores a single software house.
            evtInfoEmpregadorInfoEmpregadorInclusao.infoCadastro.softwareHouse = string.IsNullOrEmpty(Evento.InscricaoSoftHouse) ? null : new List<TInfoEmpregadorSoftwareHouse>()
            {
                new TInfoEmpregadorSoftwareHouse()
                {
                    cnpjSoftHouse = Evento.InscricaoSoftHouse,
                    nmRazao = Evento.NomeRazaoSoftHouse,
                    nmCont = Evento.NomeContatoSoftHouse,
                    telefone = Evento.TelefoneSoftHouse,
                    email = Evento.EmailSoftHouse,
                }
            };

            // The complementary block is always created. Each of its two situation children is
            // null unless its own indicator has content, so an employer may send neither, either
            // or both.
            evtInfoEmpregadorInfoEmpregadorInclusao.infoCadastro.infoComplementares = new TInfoEmpregadorInfoComplementares()
            {
                situacaoPJ = string.IsNullOrEmpty(Evento.IndicSituacaoEspecial) ? null : new TInfoEmpregadorInfoComplementaresSituacaoPJ() { indSitPJ = Evento.IndicSituacaoEspecial.ConverterParaSByte() },
                situacaoPF = string.IsNullOrEmpty(Evento.IndicSitPessoaFisica) ? null : new TInfoEmpregadorInfoComplementaresSituacaoPF() { indSitPF = Evento.IndicSitPessoaFisica.ConverterParaSByte() },
            };

            // The caller places the returned object as the payload item of the envelope.
            return evtInfoEmpregadorInfoEmpregadorInclusao;
        }

        /// <summary>
        /// Builds the alteration payload. The cadastral block follows the same gating rules as
        /// inclusion, and the optional novaValidade period is added at the end.
        /// </summary>
        private eSocialEvtInfoEmpregadorInfoEmpregadorAlteracao MapearEventoParaAlteracao(EventoDeInformacoesDoEmpregador Evento)
        {
            // Unlike inclusion and exclusion, the end of the period is passed to FormatoAnoMes
            // without a HasValue check. Whatever that extension returns for a missing date becomes
            // fimValid.
            var evtInfoEmpregadorInfoEmpregadorAlteracao = new eSocialEvtInfoEmpregadorInfoEmpregadorAlteracao()
            {
                idePeriodo = new TIdePeriodo()
                {
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade.FormatoAnoMes(),
                },
                infoCadastro = new TInfoEmpregador()
                {
                    nmRazao = Evento.NomeContribuinte,
                    classTrib = Evento.ClassificTributaria,
                    natJurid = Evento.NaturezaJuridicaeSocial,
                    indDesFolha = Evento.IndicDesoneraFolha.ConverterParaSByte(),
                    indOptRegEletron = Evento.IndicOpcRegEletron.ConverterParaSByte(),
                    indEntEd = Evento.IndicEntEducBenef,
                    indEtt = Evento.IndicEmprTrabTemp,
                    nrRegEtt = Evento.NrRegEmprTrabTemp,
                }
            };

            // The cooperative flag and value are paired exactly as in inclusion, so an empty
            // indicator is never converted.
            evtInfoEmpregadorInfoEmpregadorAlteracao.infoCadastro.indCoopSpecified = !string.IsNullOrEmpty(Evento.IndicativoCooperativa);
            if (evtInfoEmpregadorInfoEmpregadorAlteracao.infoCadastro.indCoopSpecified)
                evtInfoEmpregadorInfoEmpregadorAlteracao.infoCadastro.indCoop = Evento.IndicativoCooperativa.ConverterParaSByte();

            // The builder indicator follows the same flag-then-convert order as the cooperative
            // one.
            evtInfoEmpregadorInfoEmpregadorAlteracao.infoCadastro.indConstrSpecified = !string.IsNullOrEmpty(Evento.IndicativoConstrutora);
            if (evtInfoEmpregadorInfoEmpregadorAlteracao.infoCadastro.indConstrSpecified)
                evtInfoEmpregadorInfoEmpregadorAlteracao.infoCadastro.indConstr = Evento.IndicativoConstrutora.ConverterParaSByte();

            // The exemption block again requires both certificate dates whenever the ministry/law
            // abbreviation is filled.
            evtInfoEmpregadorInfoEmpregadorAlteracao.infoCadastro.dadosIsencao = string.IsNullOrEmpty(Evento.SiglaMinLeiIsencao) ? null : new TInfoEmpregadorDadosIsencao()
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

            // Contact data is sent unconditionally, as in inclusion.
            evtInfoEmpregadorInfoEmpregadorAlteracao.infoCadastro.contato = new TInfoEmpregadorContato()
            {
                nmCtt = Evento.NomeContatoeSocial,
                cpfCtt = Evento.CPFContatoeSocial,
                foneFixo = Evento.FoneFixoContato,
                foneCel = Evento.FoneCelularContato,
                email = Evento.EmailContato,
            };

            // The public-body block and its two children keep the same independent gating as in
            // inclusion.
            evtInfoEmpregadorInfoEmpregadorAlteracao.infoCadastro.infoOP = string.IsNullOrEmpty(Evento.NumeroSIAFI) ? null : new TInfoEmpregadorInfoOP()
            {
                nrSiafi = Evento.NumeroSIAFI,
                infoEFR = string.IsNullOrEmpty(Evento.EnteFederResponsavel) ? null : new TInfoEmpregadorInfoOPInfoEFR()
                {
                    ideEFR = Evento.EnteFederResponsavel,
                    cnpjEFR = Evento.CNPJEFR,
                },
                infoEnte = string.IsNullOrEmpty(Evento.NomeEFR) ? null : new TInfoEmpregadorInfoOPInfoEnte()
                {
                    nmEnte = Evento.NomeEFR,
                    uf = Evento.RPPSUFEF.ConverterParaEnumerador<TInfoEmpregadorInfoOPInfoEnteUF>(),
                    codMunic = Evento.RPPSCodigoMunicipioEF,
                    indRPPS = Evento.RPPSOrgaoPublico,
                    subteto = Evento.RPPSPoderSubteto.ConverterParaSByte(),
                    vrSubteto = Evento.RPPSValorSubteto,
                },
            };

            // The international-agreement block is omitted when its indicator is null or empty.
            evtInfoEmpregadorInfoEmpregadorAlteracao.infoCadastro.infoOrgInternacional = string.IsNullOrEmpty(Evento.IndicAcordoInternac) ? null : new TInfoEmpregadorInfoOrgInternacional()
            {
                indAcordoIsenMulta = Evento.IndicAcordoInternac.ConverterParaSByte()
            };

            // At most one software house is sent, keyed by its inscription.
            evtInfoEmpregadorInfoEmpregadorAlteracao.infoCadastro.softwareHouse = string.IsNullOrEmpty(Evento.InscricaoSoftHouse) ? null : new List<TInfoEmpregadorSoftwareHouse>()
            {
                new TInfoEmpregadorSoftwareHouse()
                {
                    cnpjSoftHouse = Evento.InscricaoSoftHouse,
                    nmRazao = Evento.NomeRazaoSoftHouse,
                    nmCont = Evento.NomeContatoSoftHouse,
                    telefone = Evento.TelefoneSoftHouse,
                    email = Evento.EmailSoftHouse,
                }
            };

            // The complementary block is always present, while its two children are each optional.
            evtInfoEmpregadorInfoEmpregadorAlteracao.infoCadastro.infoComplementares = new TInfoEmpregadorInfoComplementares()
            {
                situacaoPJ = string.IsNullOrEmpty(Evento.IndicSituacaoEspecial) ? null : new TInfoEmpregadorInfoComplementaresSituacaoPJ() { indSitPJ = Evento.IndicSituacaoEspecial.ConverterParaSByte() },
                situacaoPF = string.IsNullOrEmpty(Evento.IndicSitPessoaFisica) ? null : new TInfoEmpregadorInfoComplementaresSituacaoPF() { indSitPF = Evento.IndicSitPessoaFisica.ConverterParaSByte() },
            };

            // A new validity period is sent only when NovaValidadeIni has a value, and its end is
            // null when NovaValidadeFim is missing. For example, a new start with no new end
            // yields a period with only iniValid set, which is open-ended.
            evtInfoEmpregadorInfoEmpregadorAlteracao.novaValidade = !Evento.NovaValidadeIni.HasValue ? null : new TPeriodoValidade()
            {
                iniValid = Evento.NovaValidadeIni.FormatoAnoMes(),
                fimValid = !Evento.NovaValidadeFim.HasValue ? null : Evento.NovaValidadeFim.FormatoAnoMes(),
            };

            // The returned alteration object becomes the envelope's payload item.
            return evtInfoEmpregadorInfoEmpregadorAlteracao;
        }

        /// <summary>
        /// Builds the exclusion payload. Only the validity period being removed is sent, with no
        /// cadastral data.
        /// </summary>
        private eSocialEvtInfoEmpregadorInfoEmpregadorExclusao MapearEventoParaExclusao(EventoDeInformacoesDoEmpregador Evento)
        {
            // The end is null when TerminoValidade has no value, matching the inclusion mapper.
            var evtInfoEmpregadorInfoEmpregadorExclusao = new eSocialEvtInfoEmpregadorInfoEmpregadorExclusao()
            {
                idePeriodo = new TIdePeriodo()
                {
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = !Evento.TerminoValidade.HasValue ? null : Evento.TerminoValidade.FormatoAnoMes(),
                },
            };

            return evtInfoEmpregadorInfoEmpregadorExclusao;
        }

        #endregion Metodos auxiliares

        #region Metodos de repositorio - ServicoDeInformacoesDoEmpregador

        /// <summary>
        /// Loads the full entity: the base class fills the shared event data, then this method
        /// overwrites the event-specific properties from the database row.
        /// </summary>
        public override EventoDeInformacoesDoEmpregador ObterPorId(string EventoeSocial)
        {
            // The base load runs first, so the properties set below replace any values it may have
            // set for the same names.
            var eventoDeInformacoesDoEmpregador = base.ObterPorId(EventoeSocial);

            // The parameter must be registered before ExecutarConsulta, because it binds the
            // :EventoeSocial placeholder in the query.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Only the first returned row is used, so the query must find the event. An empty
            // result makes the Rows[0] access fail before any field is read.
            var registro = ServicoDeDados.ExecutarConsulta(@"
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

            // Validity dates are read as nullable DateTime, so a database null becomes a missing
            // value. The mappers then treat that as an open end.
            eventoDeInformacoesDoEmpregador.InicioValidade = registro.Campo<DateTime?>("InicioValidade");
            eventoDeInformacoesDoEmpregador.TerminoValidade = registro.Campo<DateTime?>("TerminoValidade");

            // Text columns are read as string, so null columns stay null. Downstream, null and
            // empty are both treated as absent for the gated groups.
            eventoDeInformacoesDoEmpregador.NomeContribuinte = registro.Campo<string>("NomeContribuinte");
            eventoDeInformacoesDoEmpregador.ClassificTributaria = registro.Campo<string>("ClassificTributaria");
            eventoDeInformacoesDoEmpregador.NaturezaJuridicaeSocial = registro.Campo<string>("NaturezaJuridicaeSocial");

            // These indicators are kept as strings here and become sbyte codes only during
            // mapping.
            eventoDeInformacoesDoEmpregador.IndicativoCooperativa = registro.Campo<string>("IndicativoCooperativa");
            eventoDeInformacoesDoEmpregador.IndicativoConstrutora = registro.Campo<string>("IndicativoConstrutora");
            eventoDeInformacoesDoEmpregador.IndicDesoneraFolha = registro.Campo<string>("IndicDesoneraFolha");
            eventoDeInformacoesDoEmpregador.IndicOpcRegEletron = registro.Campo<string>("IndicOpcRegEletron");
            eventoDeInformacoesDoEmpregador.IndicEntEducBenef = registro.Campo<string>("IndicEntEducBenef");
            eventoDeInformacoesDoEmpregador.IndicEmprTrabTemp = registro.Campo<string>("IndicEmprTrabTemp");
            eventoDeInformacoesDoEmpregador.NrRegEmprTrabTemp = registro.Campo<string>("NrRegEmprTrabTemp");

            // This abbreviation is the key the mappers use to decide whether to send the exemption
            // block at all.
            eventoDeInformacoesDoEmpregador.SiglaMinLeiIsencao = registro.Campo<string>("SiglaMinLeiIsencao");
            eventoDeInformacoesDoEmpregador.NroCertificadoIsencao = registro.Campo<string>("NroCertificadoIsencao");
            // The certificate dates are nullable here, but the mappers require both whenever
            // SiglaMinLeiIsencao is filled.
            eventoDeInformacoesDoEmpregador.DtEmissaoCertIsencao = registro.Campo<DateTime?>("DtEmissaoCertIsencao");
            eventoDeInformacoesDoEmpregador.DtVenctoCertIsencao = registro.Campo<DateTime?>("DtVenctoCertIsencao");
            eventoDeInformacoesDoEmpregador.NrProtRenovacaoCert = registro.Campo<string>("NrProtRenovacaoCert");
            eventoDeInformacoesDoEmpregador.DtProtRenovacaoCert = registro.Campo<DateTime?>("DtProtRenovacaoCert");
            eventoDeInformacoesDoEmpregador.DtPublicacaoDOU = registro.Campo<DateTime?>("DtPublicacaoDOU");
            // The publication page is read as a nullable int. The mappers convert it to text with
            // ConverterParaString.
            eventoDeInformacoesDoEmpregador.PaginaPublicacaoDOU = registro.Campo<int?>("PaginaPublicacaoDOU");

            eventoDeInformacoesDoEmpregador.NomeContatoeSocial = registro.Campo<string>("NomeContatoeSocial");
            eventoDeInformacoesDoEmpregador.CPFContatoeSocial = registro.Campo<string>("CPFContatoeSocial");
            eventoDeInformacoesDoEmpregador.FoneFixoContato = registro.Campo<string>("FoneFixoContato");
            eventoDeInformacoesDoEmpregador.FoneCelularContato = registro.Campo<string>("FoneCelularContato");
            eventoDeInformacoesDoEmpregador.EmailContato = registro.Campo<string>("EmailContato");

            // NumeroSIAFI gates the whole public-body block, while EnteFederResponsavel and
            // NomeEFR gate its two children.
            eventoDeInformacoesDoEmpregador.NumeroSIAFI = registro.Campo<string>("NumeroSIAFI");
            eventoDeInformacoesDoEmpregador.EnteFederResponsavel = registro.Campo<string>("EnteFederResponsavel");
            eventoDeInformacoesDoEmpregador.CNPJEFR = registro.Campo<string>("CNPJEFR");
            eventoDeInformacoesDoEmpregador.NomeEFR = registro.Campo<string>("NomeEFR");
            eventoDeInformacoesDoEmpregador.RPPSUFEF = registro.Campo<string>("RPPSUFEF");
            eventoDeInformacoesDoEmpregador.RPPSCodigoMunicipioEF = registro.Campo<string>("RPPSCodigoMunicipioEF");
            eventoDeInformacoesDoEmpregador.RPPSOrgaoPublico = registro.Campo<string>("RPPSOrgaoPublico");
            eventoDeInformacoesDoEmpregador.RPPSPoderSubteto = registro.Campo<string>("RPPSPoderSubteto");
            // The ceiling value is read as a non-nullable decimal, unlike the nullable dates and
            // page number above.
            eventoDeInformacoesDoEmpregador.RPPSValorSubteto = registro.Campo<decimal>("RPPSValorSubteto");
            eventoDeInformacoesDoEmpregador.IndicAcordoInternac = registro.Campo<string>("IndicAcordoInternac");

            // InscricaoSoftHouse decides whether the single software-house entry is built.
            eventoDeInformacoesDoEmpregador.InscricaoSoftHouse = registro.Campo<string>("InscricaoSoftHouse");
            eventoDeInformacoesDoEmpregador.NomeRazaoSoftHouse = registro.Campo<string>("NomeRazaoSoftHouse");
            eventoDeInformacoesDoEmpregador.NomeContatoSoftHouse = registro.Campo<string>("NomeContatoSoftHouse");
            eventoDeInformacoesDoEmpregador.TelefoneSoftHouse = registro.Campo<string>("TelefoneSoftHouse");
            eventoDeInformacoesDoEmpregador.EmailSoftHouse = registro.Campo<string>("EmailSoftHouse");

            // Each of these two indicators independently controls one child of the complementary
            // block.
            eventoDeInformacoesDoEmpregador.IndicSituacaoEspecial = registro.Campo<string>("IndicSituacaoEspecial");
            eventoDeInformacoesDoEmpregador.IndicSitPessoaFisica = registro.Campo<string>("IndicSitPessoaFisica");

            // These feed the optional novaValidade period, which only the alteration mapper uses.
            eventoDeInformacoesDoEmpregador.NovaValidadeIni = registro.Campo<DateTime?>("NovaValidadeIni");
            eventoDeInformacoesDoEmpregador.NovaValidadeFim = registro.Campo<DateTime?>("NovaValidadeFim");

            // The returned entity combines the base data with every column read above.
            return eventoDeInformacoesDoEmpregador;
        }

        #endregion Metodos de repositorio - ServicoDeInformacoesDoEmpregador

        #region Metodos de repositorio

        /// <summary>
        /// Saves the entity in two steps: the base repository's edit runs first, then
        /// EditarCamposBase updates the shared event columns on this event's table, named by the
        /// string argument.
        /// </summary>
        public override void Editar(EventoDeInformacoesDoEmpregador Evento)
        {
            base.Editar(Evento);
            EditarCamposBase(Evento, "RHeSocialEventos1000");
        }

        /// <summary>
        /// Builds the complete eSocial document for one entity. The identification comes from
        /// configuration and the common-information service, and the payload is chosen by
        /// TipoOperacaoeSocial.
        /// </summary>
        public override EventoDoeSocialDeInformacoesDoEmpregador MapearEventoParaEventoDoeSocial(EventoDeInformacoesDoEmpregador Evento)
        {
            // The document Id is the entity's EventoeSocial key. The environment comes from user
            // settings, the emission process from application settings and the emitter version
            // from the common service. The employer inscription is resolved from the company, its
            // inscription type and its number, and the payload container starts empty.
            EventoDoeSocialDeInformacoesDoEmpregador eventoDoeSocial = new EventoDoeSocialDeInformacoesDoEmpregador()
            {
                evtInfoEmpregador = new eSocialEvtInfoEmpregador()
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro()
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor()
                    },
                    ideEmpregador = new TEmpregador()
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    infoEmpregador = new eSocialEvtInfoEmpregadorInfoEmpregador(),
                }
            };

            // Only payload mapping is wrapped; errors raised while building the envelope above
            // propagate unchanged.
            try
            {
                // Exactly one mapper runs for inclusion, alteration or exclusion. For any other
                // operation value, Item stays null and the envelope is returned without a payload.
                if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                    eventoDoeSocial.evtInfoEmpregador.infoEmpregador.Item = MapearEventoParaInclusao(Evento);
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                    eventoDoeSocial.evtInfoEmpregador.infoEmpregador.Item = MapearEventoParaAlteracao(Evento);
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                    eventoDoeSocial.evtInfoEmpregador.infoEmpregador.Item = MapearEventoParaExclusao(Evento);
            }
            catch (Exception ex)
            {
                // The exception is rewrapped with the operation's description and the event key,
                // and the original is kept as the inner exception. For example, a missing
                // certificate date during an alteration is reported under that operation and that
                // event's key.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-1000 - Informações do Empregador. EventoeSocial: {1}.",
                    Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }

            // The returned document holds the identification blocks and, when the operation
            // matched, the mapped payload.
            return eventoDoeSocial;
        }
        #endregion Metodos de repositorio
    }
}
