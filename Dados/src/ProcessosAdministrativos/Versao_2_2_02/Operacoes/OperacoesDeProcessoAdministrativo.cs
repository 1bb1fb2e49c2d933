/*
 * Holds two queries for one administrative-process event, both bound to :EventoeSocial by name.
 * The first reads the process row with its type, number, validity, authorship, court location and
 * new validity range; the second reads its suspension rows.
 */
namespace Dados.ProcessosAdministrativos.Versao_2_2_02.Operacoes
{
    public static class OperacoesDeProcessoAdministrativo
    {
        public const string Tabela = "RHeSocialEventos1070";
        #region Consultas

        public const string ConsultarTabelaDeProcessoAdministrativo = @"
            Select
                TipoProcessoeSocial,
                NrProcessoeSocial,
                InicioValidade,
                TerminoValidade,
                IndicativoAutoria,
                IndicMateriaProcesso,
                UFVara,
                CodigoMunicipioIBGE,
                IdentificacaoVara,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1070
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Suspension rows link to the process only through the event, so several may come back per
        /// event, each with its own suspension code, decision and deposit indicator.
        /// </summary>
        public const string ConsultarTabelaDeProcessoAdministrativoInformacoesDeSuspensao = @"
            Select
                CodigoIndicSuspProc,
                IndicativoDecisao,
                DataDecisao,
                IndicativoDeposito
            From
                RheSocialEventos1070InfoSusp
            Where
                EventoeSocial = :EventoeSocial
        ";

        #endregion
    }
}
