/*
 * Holds the table name and the one query for an S-2190 preliminary admission record, which returns
 * CPF, birth date and admission date for the event bound as :EventoeSocial.
 */
namespace Dados.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Operacoes
{
    /// <summary>
    /// Tabela matches the From clause of Consulta.
    /// </summary>
    public static class OperacoesDeAdmissaoTrabalhadorRegistroPreliminar
    {
        /// <summary>
        /// Nome da tabela
        /// </summary>
        public const string Tabela = "RHeSocialEventos2190";

        /// <summary>
        /// Consulta do evento
        /// </summary>
        public const string Consulta = @"
            Select
                CPF,
                Nascimento,
                DataAdmissao
            From
                RHeSocialEventos2190
            Where
                EventoeSocial = :EventoeSocial
        ";
    }
}
