/*
 * Describes one establishment entry within a rescission amount group, with its inscription,
 * lotação, exposure and simples indicators, plus its rubric lines.
 */
using System.Collections.Generic;

namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Entidades
{
    public class EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoriaEstabelecimento
    {
        public string TipoInscricaoLotacao { get; set; }
        public string InscricaoLotacao { get; set; }
        public string LotacaoeSocial { get; set; }
        public string GrauExposicaoAgNocivoeSocial { get; set; }
        public string IndicSubstContrSimples { get; set; }
        public List<EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoriaEstabelecimentoRubrica> Rubricas { get; set; }

        /// <summary>
        /// Rubricas starts as an empty list so lines can be appended directly after construction.
        /// </summary>
        public EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoriaEstabelecimento()
        {
            Rubricas = new List<EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoriaEstabelecimentoRubrica>();
        }
    }
}
