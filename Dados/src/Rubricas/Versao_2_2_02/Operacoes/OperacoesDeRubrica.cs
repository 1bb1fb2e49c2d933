/*
 * Holds the SQL text for reading one stored rubrica event and its process lists; callers bind the
 * values and execute it. The main query and each of the four process queries filter only on
 * :EventoeSocial, so none depends on another's results and they can run in any order. The process
 * queries each read a separate table and all return CodigoIndicSuspProc beside the process number.
 */
namespace Dados.Rubricas.Versao_2_2_02.Operacoes
{
    /// <summary>
    /// Const members are inlined into callers at compile time, so callers need a rebuild after any
    /// change.
    /// </summary>
    public static class OperacoesDeRubrica
    {
        /// <summary>
        /// The queries below write their table names inline, so changing this constant does not
        /// affect them.
        /// </summary>
        public const string Tabela = "RHeSocialEventos1010";

        /// <summary>
        /// Returns the rubrica definition together with both validity ranges, the incidence columns
        /// and the Repercute columns.
        /// </summary>
        public const string ConsultarTabelaDeRubrica = @"
            Select
                RubricaeSocial,
                IdentificacaoTabRubrica,
                InicioValidade,
                TerminoValidade,
                DescricaoRubrica,
                NaturezaRubrica,
                IndicativoTipoRubrica,
                IncidPrevRubrica,
                IncidIRRFRubrica,
                IncidFGTSRubrica,
                IncidCSRubrica,
                RepercuteDSR,
                Repercute13Salario,
                RepercuteFerias,
                RepercuteRescisao,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1010
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Unlike the other three process queries, this one also returns the process type and the
        /// scope of the decision.
        /// </summary>
        public const string ConsultarTabelaDeRubricaProcessoCP = @"
            Select
                TipoProcessoCP,
                NRProcessoeSocialCP,
                ExtensaoDecisaoCP,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcCP
            Where
                EventoeSocial = :EventoeSocial
        ";

        public const string ConsultarTabelaDeRubricaProcessoIRRF = @"
            Select
                NrProcessoeSocialIRRF,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcIRRF
            Where
                EventoeSocial = :EventoeSocial
        ";

        public const string ConsultarTabelaDeRubricaProcessoFGTS = @"
            Select
                NrProcessoeSocialFGTS,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcFGTS
            Where
                EventoeSocial = :EventoeSocial
        ";

        public const string ConsultarTabelaDeRubricaProcessoSIND = @"
            Select
                NrProcessoeSocialSIND,
                CodigoIndicSuspProc
            From
                RheSocialEventos1010ProcSIND
            Where
                EventoeSocial = :EventoeSocial
        ";
    }
}
