/*
 * Holds the table name and one query that returns a function entry's code, validity range,
 * description, CBOeSocial code and new validity range for the event bound to :EventoeSocial.
 */
namespace Dados.Funcoes.Versao_2_4.Operacoes
{
    public static class OperacoesDeFuncao
    {
        public const string Tabela = "RHeSocialEventos1040";
        #region Consultas

        public const string Consulta = @"
            Select
                FuncaoeSocial,
                InicioValidade,
                TerminoValidade,
                DescricaoFuncao,
                CBOeSocial,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1040
            Where
                EventoeSocial = :EventoeSocial
        ";

        #endregion
    }
}
