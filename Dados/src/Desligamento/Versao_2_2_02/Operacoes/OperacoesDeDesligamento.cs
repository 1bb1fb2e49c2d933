/*
 * Holds the SQL that reads one dismissal event and its child rows, with every query filtered by
 * the :EventoeSocial bind parameter that the caller supplies by name. Beyond the header query, two
 * chains drill down by order number: receipts, lotações, rubrics; and receipts, agreements,
 * periods, lotações, rubrics. Each child query needs its parent rows' order numbers bound, so
 * callers run a chain top-down.
 */
namespace Dados.Desligamento.Versao_2_2_02.Operacoes
{
    /// <summary>
    /// Static and constant-only, so it holds no state and needs no instance.
    /// </summary>
    public static class OperacoesDeDesligamento
    {
        /// <summary>
        /// Main table name for callers. The queries embed their table names literally, so editing
        /// this value does not change them.
        /// </summary>
        public const string Tabela = "RHeSocialEventos2299";
        #region Consultas

        /// <summary>
        /// Filters on the event alone, so every header row stored for that event comes back.
        /// </summary>
        public const string Consulta = @"
            Select
                NrReciboeSocialRetificacao,
                CPF,
                PIS,
                MatriculaeSocial,
                CausaRescisaoeSocial,
                DataDesligamento,
                IndicPagtoAvisoPrevioInd,
                DataProjFimAvisoPrevioInd,
                IndicativoPensaoAlimenticia,
                PercentualPensaoAlimenticia,
                ValorPensaoAlimenticia,
                NumeroAtestadoObito,
                NrProcessoTrabalhista,
                IndicCumprParcialAvisoPrevio,
                InscricaoEmprSucessora,
                IndicadorContribPrev
            From
                RheSocialEventos2299
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Top of the first chain. Each NroOrdemRecibo returned here keys the next query.
        /// </summary>
        public const string ConsultaDemonstrativoVerbasRescisorias = @"
            Select
                IdentificadorRecibo,
                NroOrdemRecibo
            From
                RheSocialEventos2299ApuRec
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Run once per receipt row with that row's NroOrdemRecibo. Each NroOrdemLotacao returned
        /// keys the rubric query.
        /// </summary>
        public const string ConsultaDemonstrativoValorDevido = @"
            Select
                NroOrdemRecibo,
                NroOrdemLotacao,
                TipoInscricaoLotacao,
                InscricaoLotacao,
                LotacaoeSocial,
                GrauExposicaoAgNocivoeSocial,
                IndicSubstContrSimples 
            From
                RheSocialEventos2299ApuLot
            Where
                EventoeSocial = :EventoeSocial And 
                NroOrdemRecibo = :NroOrdemRecibo
        ";

        /// <summary>
        /// The rows carry no order numbers, so the caller must track what it bound. Example:
        /// receipt 1 with lotações 1 and 2 means two runs, binding (1,1) and then (1,2).
        /// </summary>
        public const string ConsultaDemonstrativoValorDevidoVerbaRescisoria = @"
            Select
                RubricaeSocial,
                IdentificacaoTabRubrica,
                QuantidadeRubrica,
                FatorRubrica,
                ValorUnitarioRubrica,
                ValorTotalRubrica 
            From
                RheSocialEventos2299ApuRub
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemLotacao = :NroOrdemLotacao
        ";

        /// <summary>
        /// Top of the second chain, which has the same shape as the first.
        /// </summary>
        public const string ConsultaDemonstrativoRemuneracaoPeriodoAnterior = @"
            Select
                IdentificadorRecibo,
                NroOrdemRecibo
            From
                RheSocialEventos2299AntRec
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Run once per receipt. Each NroOrdemAcordo, together with the receipt number, keys the
        /// period query.
        /// </summary>
        public const string ConsultaDemonstrativoAcordo = @"
            Select
                NroOrdemRecibo,
                NroOrdemAcordo,
                DataAcordo,
                TipoAcordoDesligamento,
                DataEfetivaAcordo,
                DescricaoAcordo
            From
                RheSocialEventos2299AntAco
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo
        ";

        /// <summary>
        /// Run once per agreement with three keys bound. Each NroOrdemPeriodo returned adds the
        /// fourth key.
        /// </summary>
        public const string ConsultaDemonstrativoAcordoDiferenca = @"
            Select
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo,
                PeriodoReferenciaeSocial
            From
                RheSocialEventos2299AntPer
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo
        ";

        /// <summary>
        /// Returns its parent keys as well, so rows can be matched to their parent without extra
        /// bookkeeping.
        /// </summary>
        public const string ConsultaDemonstrativoAcordoDiferencaEstabelecimento = @"
            Select
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo,
                NroOrdemLotacao,
                TipoInscricaoLotacao,
                InscricaoLotacao,
                LotacaoeSocial,
                GrauExposicaoAgNocivoeSocial,
                IndicSubstContrSimples
            From
                RheSocialEventos2299AntLot
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo And 
                NroOrdemPeriodo = :NroOrdemPeriodo 
        ";

        /// <summary>
        /// Five keys are bound and only rubric values are returned. Example: receipt 1, agreement
        /// 2, period 3, lotação 1 binds (1,2,3,1) together with the event.
        /// </summary>
        public const string ConsultaDemonstrativoAcordoDiferencaEstabelecimentoRubrica = @"
            Select
                RubricaeSocial,
                IdentificacaoTabRubrica,
                QuantidadeRubrica,
                FatorRubrica,
                ValorUnitarioRubrica,
                ValorTotalRubrica 
            From
                RheSocialEventos2299AntRub
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo And 
                NroOrdemPeriodo = :NroOrdemPeriodo And 
                NroOrdemLotacao = :NroOrdemLotacao
        ";

        /// <summary>
        /// Sits outside both chains and needs only the event key, so it can run in any order
        /// relative to the others.
        /// </summary>
        public const string ConsultaRemuneracoesOutrasEmpresas = @"
            Select
                TipoInscrEmpregador,
                InscricaoEmpregador,
                CategoriaTrabalhador, 
                ValoreSocial
            From
                RheSocialEventos2299OutrosEmpr
            Where
                EventoeSocial = :EventoeSocial
        ";

        #endregion
    }
}
