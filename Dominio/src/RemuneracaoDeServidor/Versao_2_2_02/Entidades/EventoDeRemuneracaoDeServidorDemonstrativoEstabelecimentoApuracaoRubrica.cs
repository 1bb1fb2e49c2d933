/*
 * One rubric line of a current-period assessment, with the same fields as the agreement-side line.
 */
namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimentoApuracaoRubrica
    {
        public string RubricaeSocial { get; set; }
        public string IdentificacaoTabRubrica { get; set; }
        /// <summary>
        /// Nullable fields may be left unset; ValorTotalRubrica is not nullable and defaults to 0.
        /// </summary>
        public decimal? QuantidadeRubrica { get; set; }
        public decimal? FatorRubrica { get; set; }
        public decimal? ValorUnitarioRubrica { get; set; }
        public decimal ValorTotalRubrica { get; set; }
    }
}
