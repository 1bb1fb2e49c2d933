/*
 * Holds two queries for one tax-lotação event, both bound to :EventoeSocial by name. The first
 * reads the main row with validity, inscription, FPAS and third-party codes; the second reads its
 * third-party process rows.
 */
namespace Dados.LotacoesTributarias.Versao_2_2_02.Operacoes
{
    public static class OperacoesDeLotacaoTributaria
    {
        public const string Tabela = "RHeSocialEventos1020";
        #region Consultas

        public const string ConsultarTabelaDeLotacaoTributaria = @"
            Select
                LotacaoeSocial,
                InicioValidade,
                TerminoValidade,
                TipoLotacao,
                TipoInscricaoLotacao,
                InscricaoLotacao,
                CodigoFPAS,
                CodigoTerceiros,
                CodigoTerceirosSusp,
                TipoInscContratante,
                InscricaoContratante,
                TipoInscProprietario,
                InscricaoProprietario,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1020
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Process rows repeat CodigoTerceiros, which is the only column that can pair them with
        /// the third-party codes on the main row. Apart from that they share nothing with it except
        /// the event.
        /// </summary>
        public const string ConsultarTabelaDeLotacaoTributariaProcessosTerceiros = @"
            Select
                CodigoTerceiros,
                NrProcessoeSocial,
                CodigoIndicSuspProc
            From
                RheSocialEventos1020ProcTerc
            Where
                EventoeSocial = :EventoeSocial
        ";

        #endregion
    }
}
