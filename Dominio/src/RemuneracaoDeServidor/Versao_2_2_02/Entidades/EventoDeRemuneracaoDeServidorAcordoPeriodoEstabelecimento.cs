/*
 * Establishment under an agreement period, identified by inscription type and number, holding the
 * per-worker assessments for that period.
 */
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimento
    {
        public string TipoInscricaoLotacao { get; set; }
        public string InscricaoLotacao { get; set; }
        public List<EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimentoApuracao> Apuracoes { get; set; }

        public EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimento()
        {
            // A freshly built object therefore has an empty list rather than null.
            Apuracoes = new List<EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimentoApuracao>();
        }
    }
}
