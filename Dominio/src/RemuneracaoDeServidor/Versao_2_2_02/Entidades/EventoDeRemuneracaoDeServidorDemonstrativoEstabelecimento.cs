/*
 * Establishment under a demonstrative's current period, keyed by inscription type and number, with
 * its worker assessments; same shape as the agreement-side establishment.
 */
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimento
    {
        public string TipoInscricaoLotacao { get; set; }
        public string InscricaoLotacao { get; set; }
        public List<EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimentoApuracao> Apuracoes { get; set; }

        public EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimento()
        {
            // Created empty so a new establishment never starts with a null list.
            Apuracoes = new List<EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimentoApuracao>();
        }
    }
}
