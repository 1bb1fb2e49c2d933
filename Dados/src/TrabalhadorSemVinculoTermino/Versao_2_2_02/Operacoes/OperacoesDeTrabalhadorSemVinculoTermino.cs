/*
 * Holds the table name and the five queries that load an S-2399 termination event for a worker
 * without an employment bond; RepositorioDeTrabalhadorSemVinculoTermino.ObterPorId runs them.
 * Consulta returns the main row. The receipt, establishment and rubric queries walk a three-level
 * tree, each level filtered by the keys of the level above it. The other-employer query returns a
 * flat list. Every query takes :EventoeSocial, and the lower levels also need :NroOrdemRecibo and
 * then :NroOrdemLotacao.
 */
namespace Dados.TrabalhadorSemVinculoTermino.Versao_2_2_02.Operacoes
{
    /// <summary>
    /// ConsultaVerbaRescisoriaEstabelecimento selects NroOrdemRecibo and NroOrdemLotacao back out
    /// so that the caller can read both from each establishment row and bind them for the rubric
    /// query; dropping either column breaks that lookup. No query orders its rows, so receipts,
    /// establishments and rubrics come back in whatever order the database returns.
    /// </summary>
    public class OperacoesDeTrabalhadorSemVinculoTermino
    {
        /// <summary>
        /// Nome da tabela
        /// </summary>
        public const string Tabela = "RHeSocialEventos2399";

        /// <summary>
        /// Consulta do evento
        /// </summary>
        public const string Consulta = @"
            Select
                NrReciboeSocialRetificacao,
                CPF,
                PIS,
                CategoriaTrabalhador,
                DataDesligamento,
                CausaRescisaoDiretoreSocial,
                IndicadorContribPrev
            From
                RHeSocialEventos2399
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Consulta da Verba Rescisoria
        /// </summary>
        public const string ConsultaVerbaRescisoria = @"
            Select
                NroOrdemRecibo,
                IdentificadorRecibo
            From
                RHeSocialEventos2399Rec
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Consulta da Verba Rescisoria Estabelecimento
        /// </summary>
        public const string ConsultaVerbaRescisoriaEstabelecimento = @"
            Select
                NroOrdemRecibo,
                NroOrdemLotacao,
                TipoInscricaoLotacao,
                InscricaoLotacao,
                LotacaoeSocial,
                GrauExposicaoAgNocivoeSocial,
                IndicSubstContrSimples 
            From
                RHeSocialEventos2399Lot
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo
        ";

        /// <summary>
        /// Consulta da Verba Rescisoria Estabelecimento Rubrica
        /// </summary>
        public const string ConsultaVerbaRescisoriaEstabelecimentoRubrica = @"
            Select                                
                RubricaeSocial,
                IdentificacaoTabRubrica,
                QuantidadeRubrica,
                FatorRubrica,
                ValorUnitarioRubrica,
                ValorTotalRubrica
            From
                RHeSocialEventos2399Rub
            Where
                EventoeSocial = :EventoeSocial And
                NroOrdemRecibo = :NroOrdemRecibo And 
                NroOrdemLotacao = :NroOrdemLotacao
        ";

        /// <summary>
        /// Consulta da Verba Rescisoria Outra Empresa
        /// </summary>
        public const string ConsultaVerbaRescisoriaOutraEmpresa = @"
            Select                                
                TipoInscrEmpregador,
                InscricaoEmpregador,
                CategoriaTrabalhador,
                ValoreSocial
            From
                RHeSocialEventos2399OutrosEmpr
            Where
                EventoeSocial = :EventoeSocial
        ";
    }
}
