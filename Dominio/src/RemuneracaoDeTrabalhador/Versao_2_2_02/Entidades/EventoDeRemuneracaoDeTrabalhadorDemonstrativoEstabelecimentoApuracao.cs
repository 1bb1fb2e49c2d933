/*
 * Per-enrolment calculation under a statement establishment; its fields match the agreement-side
 * Apuracao class, but its Rubricas list uses the statement-side item type, so the two branches
 * remain separate types.
 */
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimentoApuracao
    {
        public string MatriculaeSocial { get; set; }
        public string IndicSubstContrSimples { get; set; }
        public string GrauExposicaoAgNocivoeSocial { get; set; }
        public List<EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimentoApuracaoRubrica> Rubricas { get; set; }

        /// <summary>
        /// Rubricas is created empty.
        /// </summary>
        public EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimentoApuracao()
        {
            Rubricas = new List<EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimentoApuracaoRubrica>();
        }
    }
}
