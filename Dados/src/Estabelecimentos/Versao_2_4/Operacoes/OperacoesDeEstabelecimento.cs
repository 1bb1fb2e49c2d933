/*
 * Keeps the table name and two parameterised SQL queries as compile-time constants. Both queries
 * filter on the EventoeSocial value that the caller binds under the colon-prefixed name.
 */
namespace Dados.Estabelecimentos.Versao_2_4.Operacoes
{
    internal class OperacoesDeEstabelecimento
    {
        public const string Tabela = "RHeSocialEventos1005";

        /// <summary>
        /// Returns the establishment's columns, such as the inscription, validity range and process
        /// numbers, for the matching event.
        /// </summary>
        public const string Consulta = @"
            Select
                TipoInscricaoeSocial,
                InscricaoeSocial,
                InicioValidade,
                TerminoValidade,
                CNAEeSocial,
                AliquotaRATEstab,
                AliquotaFAP,
                AliqRatAjustada,
                TipoProcessoRAT,
                NrProcessoRAT,
                CodigoIndicSuspProcRAT,
                TipoProcessoFAP,
                NrProcessoFAP,
                CodigoIndicSuspProcFAP,
                TipoCAEPF,
                IndicSubstContrObra,
                OpcaoRegPontoeSocial,
                IndicContratAprendiz,
                NrProcessoAprendiz,
                ContratAprendizEntEduc,
                IndicContratPCD,
                NrProcessoPCD,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1005
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Fetches InscricaoEntEduc rows from a companion table that shares the EventoeSocial key,
        /// so the result can hold any number of rows, including none.
        /// </summary>
        public const string ConsultaNumeroInscricao = @"
            Select
                InscricaoEntEduc
            From
                RheSocialEventos1005EntEduc
            Where
                EventoeSocial = :EventoeSocial
        ";
    }
}
