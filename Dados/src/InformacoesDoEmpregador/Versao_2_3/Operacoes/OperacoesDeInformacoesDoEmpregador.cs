/*
 * Holds the table name and the one query that reads an employer-information event. It returns
 * validity and new-validity ranges, tax classification, exemption certificate, contact,
 * federal-entity, RPPS and software-house columns, all for the event bound to :EventoeSocial.
 */
namespace Dados.InformacoesDoEmpregador.Versao_2_3.Operacoes
{
    public static class OperacoesDeInformacoesDoEmpregador
    {
        /// <summary>
        /// Kept for callers. The query names its table literally, so editing this value leaves the
        /// query unchanged.
        /// </summary>
        public const string Tabela = "RHeSocialEventos1000";
        #region Consultas

        /// <summary>
        /// A single select with no joins, so the whole employer record comes from one table row. It
        /// filters by event only, so every row stored for that event is returned, and the columns
        /// arrive in the order listed here.
        /// </summary>
        public const string ConsultarTabelaDeInformacoesDoEmpregador = @"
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
        ";

        #endregion
    }
}
