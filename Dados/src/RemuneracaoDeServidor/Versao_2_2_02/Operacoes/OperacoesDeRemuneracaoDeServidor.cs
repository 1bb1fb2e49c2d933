/*
 * Holds, as string constants, the SQL text for reading one stored event row and the rows nested
 * beneath it. Nothing here runs a query, so callers supply the bind values and execute the text
 * themselves. Every query filters on the colon-prefixed :EventoeSocial parameter, and each deeper
 * level also filters on the order numbers of the levels above it. Two chains hang off the event:
 * ApuRec, ApuLot, ApuRem, ApuRub, and AntRec, AntAco, AntPer, AntLot, AntRem, AntRub. A caller can
 * only query a child level once it holds the parent order numbers named in that level's Where
 * clause.
 */
namespace Dados.RemuneracaoDeServidor.Versao_2_2_02.Operacoes
{
    /// <summary>
    /// Every member is a const, so C# copies the text into each calling assembly at compile time,
    /// and an edit here reaches those callers only when they are rebuilt.
    /// </summary>
    public static class OperacoesDeRemuneracaoDeServidor
    {
        /// <summary>
        /// Name of the top-level table; the queries below write their table names inline, so
        /// changing this value does not change them.
        /// </summary>
        public const string Tabela = "RHeSocialEventos1202";

        /// <summary>
        /// Reads the top-level row and filters on the event key alone.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeServidor = @"
            Select
                NrReciboeSocialRetificacao,
                CPF,
                PIS,
                NroDepRPPS
            From
                RheSocialEventos1202
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// First level of the Apu chain, keyed by the event only, so it returns every recibo row of
        /// that event.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeServidorDemonstrativo = @"
            Select
                IdentificadorRecibo
            From
                RheSocialEventos1202ApuRec
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Needs the event plus one recibo's NroOrdemRecibo, and returns that number with each
        /// lotacao row so the row can be matched to its parent.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeServidorDemonstrativoEstabelecimento = @"
            Select
                TipoInscricaoLotacao,
                InscricaoLotacao,
                NroOrdemRecibo
            From
                RheSocialEventos1202ApuLot
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo
        ";

        /// <summary>
        /// Narrows by three keys; for event E, recibo 1 and lotacao 2, only ApuRem rows holding all
        /// three of those values come back.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeServidorDemonstrativoEstabelecimentoApuracao = @"
            Select
                MatriculaeSocial,
                CategoriaTrabalhador, 
                NroOrdemRecibo,
                NroOrdemLotacao
            From
                RheSocialEventos1202ApuRem
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemLotacao = :NroOrdemLotacao
        ";

        /// <summary>
        /// Deepest level of the Apu chain, with four equality filters; every bind value must be
        /// supplied or the query cannot run.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeServidorDemonstrativoEstabelecimentoApuracaoRubrica = @"
            Select
                RubricaeSocial,
                IdentificacaoTabRubrica,
                QuantidadeRubrica,
                FatorRubrica,
                ValorUnitarioRubrica,
                ValorTotalRubrica 
            From
                RheSocialEventos1202ApuRub
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemLotacao = :NroOrdemLotacao And
                NroOrdemRemuneracao = :NroOrdemRemuneracao
        ";

        /// <summary>
        /// First level of the Ant chain, filtered by the event alone.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeServidorDemonstrativoAcordo = @"
            Select
                IdentificadorRecibo
            From
                RheSocialEventos1202AntRec
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Returns each acordo under one recibo along with NroOrdemAcordo, the key the periodo
        /// query below needs.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeServidorAcordo = @"
            Select
                DataAcordo,
                TipoAcordoDesligamento,
                DataEfetivaAcordo,
                NroOrdemRecibo,
                NroOrdemAcordo
            From
                RheSocialEventos1202AntAco
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo
        ";

        /// <summary>
        /// Filters by event, recibo and acordo, and returns NroOrdemPeriodo for the next level
        /// down.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeServidorAcordoPeriodo = @"
            Select
                PeriodoReferenciaeSocial,
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo
            From
                RheSocialEventos1202AntPer
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo
        ";

        /// <summary>
        /// Four keys select the lotacao rows of one periodo, and NroOrdemLotacao is returned for
        /// the apuracao query.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeServidorAcordoPeriodoEstabelecimento = @"
            Select
                TipoInscricaoLotacao,
                InscricaoLotacao,
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo,
                NroOrdemLotacao
            From
                RheSocialEventos1202AntLot
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo And
                NroOrdemPeriodo = :NroOrdemPeriodo
        ";

        /// <summary>
        /// Five keys; the result carries NroOrdemRemuneracao, which the rubrica query below filters
        /// on.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeServidorAcordoPeriodoEstabelecimentoApuracao = @"
            Select
                MatriculaeSocial,
                CategoriaTrabalhador,
                NroOrdemRecibo,
                NroOrdemAcordo,
                NroOrdemPeriodo,
                NroOrdemLotacao,
                NroOrdemRemuneracao
            From
                RheSocialEventos1202AntRem
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And
                NroOrdemAcordo = :NroOrdemAcordo And
                NroOrdemPeriodo = :NroOrdemPeriodo And
                NroOrdemLotacao = :NroOrdemLotacao                
        ";

        /// <summary>
        /// Deepest level of the Ant chain, filtered by all six keys, from the event down to the
        /// remuneracao.
        /// </summary>
        public const string ConsultarTabelaDeRemuneracaoDeServidorAcordoPeriodoEstabelecimentoApuracaoRubrica = @"
            Select
                RubricaeSocial,
                IdentificacaoTabRubrica,
                QuantidadeRubrica,
                FatorRubrica,
                ValorUnitarioRubrica,
                ValorTotalRubrica 
            From
                RheSocialEventos1202AntRub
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
