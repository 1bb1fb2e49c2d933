/*
 * Per-worker assessment under an agreement establishment: the worker's registration and category,
 * plus the rubric lines that make up the amount.
 */
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimentoApuracao
    {
        public string MatriculaeSocial { get; set; }
        public string CategoriaTrabalhador { get; set; }
        public List<EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimentoApuracaoRubrica> Rubricas { get; set; }

        public EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimentoApuracao()
        {
            // Created empty so rubric lines can be appended without first allocating the list.
            Rubricas = new List<EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimentoApuracaoRubrica>();
        }
    }
}
