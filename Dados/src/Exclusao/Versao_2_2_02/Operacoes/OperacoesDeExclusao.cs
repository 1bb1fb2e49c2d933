/*
 * Holds the table name and the one query that reads an exclusion record by :EventoeSocial,
 * returning the excluded event's type and receipt together with worker and period identifiers.
 */
namespace Dados.Exclusao.Versao_2_2_02.Operacoes
{
    public static class OperacoesDeExclusao
    {
        public const string Tabela = "RHeSocialEventos3000";
        #region Consultas

        public const string Consulta = @"
            Select
                TipoeSocialEventoExcluido,
                NrReciboeSocialEventoExcluido,
                CPF,
                PIS,
                IndicPeriodoApuracaoeSocial,
                PeriodoApuracaoeSocial
            From
                RHeSocialEventos3000
            Where
                EventoeSocial = :EventoeSocial
        ";

        #endregion
    }
}
