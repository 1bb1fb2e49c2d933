/*
 * Plain data holder for one remuneration from another employer: inscription type and number,
 * worker category and amount.
 */
namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Entidades
{
    public class EventoDeTrabalhadorSemVinculoTerminoOutraEmpresa
    {
        public string TipoInscrEmpregador { get; set; }
        public string InscricaoEmpregador { get; set; }
        public string CategoriaTrabalhador { get; set; }
        public decimal ValoreSocial { get; set; }
    }
}
