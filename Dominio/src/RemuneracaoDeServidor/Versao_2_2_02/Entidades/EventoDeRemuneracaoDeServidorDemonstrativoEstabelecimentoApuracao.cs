/*
 * Per-worker assessment under a current-period establishment: registration, category and the
 * rubric lines that make up the worker's remuneration.
 */
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimentoApuracao
    {
        public string MatriculaeSocial { get; set; }
        public string CategoriaTrabalhador { get; set; }
        public List<EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimentoApuracaoRubrica> Rubricas { get; set; }

        public EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimentoApuracao()
        {
            // Created empty so rubric lines can be appended right after construction.
            Rubricas = new List<EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimentoApuracaoRubrica>();
        }
    }
}
