/*
 * Holds two queries for one schedule event, both bound to :EventoeSocial by name: one for the
 * schedule row and one for its break rows.
 */
namespace Dados.Horarios.Versao_2_4.Operacoes
{
    public static class OperacoesDeHorario
    {
        public const string Tabela = "RHeSocialEventos1050";
        #region Consultas

        public const string ConsultarTabelaDeHorario = @"
            Select
                HorarioeSocial,
                InicioValidade,
                TerminoValidade,
                HoraEntradaeSocial,
                HoraSaidaeSocial,
                DuracaoJornadaeSocial,
                HorPermiteFlexibilidade,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1050
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Break rows carry no schedule key, so they are tied to the schedule only through the
        /// shared event. An event with no breaks yields an empty result.
        /// </summary>
        public const string ConsultarTabelaDeHorarioIntervalo = @"
            Select
                TipoIntervaloeSocial,
                DuracaoIntervalo,
                InicioIntervalo,
                TerminoIntervalo
            From
                RheSocialEventos1050Intervalos
            Where
                EventoeSocial = :EventoeSocial
        ";

        #endregion
    }
}
