/*
 * Per-enrolment entry under an agreement establishment, carrying the enrolment number, the
 * IndicSubstContrSimples indicator and the harmful-agent exposure grade as strings, plus the pay
 * items that apply to it.
 */
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimentoApuracao
    {
        public string MatriculaeSocial { get; set; }
        public string IndicSubstContrSimples { get; set; }
        public string GrauExposicaoAgNocivoeSocial { get; set; }
        public List<EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimentoApuracaoRubrica> Rubricas { get; set; }

        /// <summary>
        /// Rubricas starts empty, so an entry without items has a zero-length list rather than
        /// null.
        /// </summary>
        public EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimentoApuracao()
        {
            Rubricas = new List<EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimentoApuracaoRubrica>();
        }
    }
}
