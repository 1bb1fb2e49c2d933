/*
 * Holds the SQL text for reading one stored event row of this table family and its nested child
 * rows; callers bind the values and execute it. Every query filters on :EventoeSocial, and deeper
 * levels add the order numbers of their ancestors. Besides the flat OutrosEmpr query, two chains
 * descend from the event: ApuRec, ApuLot, ApuRem, ApuRub, and AntRec, AntAco, AntPer, AntLot,
 * AntRem, AntRub. Each level down to Rem selects the order number its child filters on, so a
 * caller can walk a chain by feeding each row's numbers into the next query.
 */
namespace Dados.RemuneracaoDeTrabalhador.Versao_2_2_02.Operacoes
{
    /// <summary>
    /// Only const strings, which are inlined into callers at compile time, so callers must be
    /// rebuilt to see a change.
    /// </summary>
    public static class OperacoesDeRemuneracaoDeTrabalhador
    {
        /// <summary>
        /// Name of the top table; the queries write their own table names and do not read this
        /// constant.
        /// </summary>
        public const string Tabela = "RHeSocialEventos1200";

        /// <summary>
        /// Top-level row of the event, filtered by the event key alone.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeTrabalhador = @"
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

        /// <summary>
        /// Flat child list with no order numbers; it returns every OutrosEmpr row stored for the
        /// event.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeTrabalhadorOutraEmpresa = @"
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
        /// <summary>
        /// Start of the Apu chain; NroOrdemRecibo from each row here is the value the lotacao query
        /// binds.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeTrabalhadorDemonstrativo = @"
            Select
                IdentificadorRecibo,
                CategoriaTrabalhador,
                NroOrdemRecibo
            From
                RHeSocialEventos1200ApuRec
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Needs event and NroOrdemRecibo, and returns NroOrdemLotacao for the apuracao query.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimento = @"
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

        /// <summary>
        /// For event E, recibo 1 and lotacao 2, returns the ApuRem rows holding those values, each
        /// with the NroOrdemRemuneracao the rubrica query needs.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimentoApuracao = @"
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

        /// <summary>
        /// Bottom of the Apu chain; continuing the example, binding E, 1, 2 and a remuneracao
        /// number of 3 returns the rubricas of that one remuneracao.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimentoApuracaoRubrica = @"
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

        /// <summary>
        /// Start of the Ant chain, filtered by the event only, and it returns NroOrdemRecibo for
        /// the acordo level.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeTrabalhadorDemonstrativoAnterior = @"
            Select
                IdentificadorRecibo,
                CategoriaTrabalhador,
                NroOrdemRecibo
            From
                RHeSocialEventos1200AntRec
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Returns the acordo rows of one recibo, each with NroOrdemAcordo for the periodo query.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeTrabalhadorDemonstrativoAnteriorAcordo = @"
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

        /// <summary>
        /// Filters by event, recibo and acordo, and yields NroOrdemPeriodo for the lotacao level.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeTrabalhadorDemonstrativoAnteriorAcordoPeriodo = @"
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

        /// <summary>
        /// Four keys pick the lotacao rows of one periodo, and each row carries NroOrdemLotacao for
        /// the next query.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeTrabalhadorDemonstrativoAnteriorAcordoPeriodoEstabelecimento = @"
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

        /// <summary>
        /// Five keys; each row returns NroOrdemRemuneracao, the last key the rubrica query below
        /// filters on.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeTrabalhadorDemonstrativoAnteriorAcordoPeriodoEstabelecimentoApuracao = @"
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

        /// <summary>
        /// Bottom of the Ant chain, filtered by all six keys, so one call returns the rubricas of a
        /// single remuneracao.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeTrabalhadorDemonstrativoAnteriorAcordoPeriodoEstabelecimentoApuracaoRubrica = @"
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
    }
}
