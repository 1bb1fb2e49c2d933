/*
 * Holds an employer-information record for layout 2.4 as plain auto-properties on top of the
 * shared Evento base. Its groups of fields match the nested eSocial XML classes (company data,
 * exemption certificate, contact, public-body data, software house, complementary situation, new
 * validity), but they all sit at one level, and this class does no conversion itself.
 */
using System;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4.Entidades
{
    public class EventoDeInformacoesDoEmpregador : Evento
    {
        /// <summary>
        /// Nullable, so an unset validity start or end stays apart from DateTime.MinValue.
        /// </summary>
        public DateTime? InicioValidade { get; set; }
        public DateTime? TerminoValidade { get; set; }
        public string NomeContribuinte { get; set; }
        public string ClassificTributaria { get; set; }
        public string NaturezaJuridicaeSocial { get; set; }
        public string IndicativoCooperativa { get; set; }
        public string IndicativoConstrutora { get; set; }
        public string IndicDesoneraFolha { get; set; }
        public string IndicOpcRegEletron { get; set; }
        public string IndicEntEducBenef { get; set; }
        public string IndicEmprTrabTemp { get; set; }
        public string NrRegEmprTrabTemp { get; set; }
        public string SiglaMinLeiIsencao { get; set; }
        public string NroCertificadoIsencao  { get; set; }
        public DateTime? DtEmissaoCertIsencao { get; set; }
        public DateTime? DtVenctoCertIsencao { get; set; }
        public string NrProtRenovacaoCert { get; set; }
        public DateTime? DtProtRenovacaoCert { get; set; }
        public DateTime? DtPublicacaoDOU { get; set; }
        /// <summary>
        /// int? here, while the XML class keeps the page as a string typed positiveInteger.
        /// </summary>
        public int? PaginaPublicacaoDOU { get; set; }
        public string NomeContatoeSocial { get; set; }
        public string CPFContatoeSocial { get; set; }
        public string FoneFixoContato { get; set; }
        public string FoneCelularContato { get; set; }
        public string EmailContato { get; set; }
        public string NumeroSIAFI { get; set; }
        public string EnteFederResponsavel { get; set; }
        public string CNPJEFR { get; set; }
        public string NomeEFR { get; set; }
        public string RPPSUFEF { get; set; }
        public string RPPSCodigoMunicipioEF { get; set; }
        public string RPPSOrgaoPublico { get; set; }
        public string RPPSPoderSubteto { get; set; }
        /// <summary>
        /// A non-nullable decimal, so an unset subteto value reads as 0 and not as missing.
        /// </summary>
        public decimal RPPSValorSubteto { get; set; }
        public string IndicAcordoInternac { get; set; }
        /// <summary>
        /// These fields hold one software house, while the XML class keeps a list of them.
        /// </summary>
        public string InscricaoSoftHouse { get; set; }
        public string NomeRazaoSoftHouse { get; set; }
        public string NomeContatoSoftHouse { get; set; }
        public string TelefoneSoftHouse { get; set; }
        public string EmailSoftHouse { get; set; }
        public string IndicSituacaoEspecial { get; set; }
        public string IndicSitPessoaFisica { get; set; }
        /// <summary>
        /// A nullable pair for a new validity period, which stays null when none is set.
        /// </summary>
        public DateTime? NovaValidadeIni { get; set; }
        public DateTime? NovaValidadeFim { get; set; }

        public EventoDeInformacoesDoEmpregador() { }
    }
}
