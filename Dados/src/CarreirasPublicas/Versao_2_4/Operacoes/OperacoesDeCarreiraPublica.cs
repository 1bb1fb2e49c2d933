/*
 * Gives this version its table name and its SQL for loading public career rows of one event; the
 * query text matches the Versao_2_2_02 one.
 */
namespace Dados.CarreirasPublicas.Versao_2_4.Operacoes
{
    internal class OperacoesDeCarreiraPublica
    {
        public const string Tabela = "RHeSocialEventos1035";

        /// <summary>
        /// The single filter is the bound EventoeSocial value, so an unmatched event yields no
        /// rows.
        /// </summary>
        public const string Consulta =
            @"
            Select
                CarreiraPublicaeSocial,
                InicioValidade,
                TerminoValidade,
                Descricao100,
                LeiOrigemCarreira,
                SituacaoLeiCarreira,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1035
            Where
                EventoeSocial = :EventoeSocial
        ";
    }
}
