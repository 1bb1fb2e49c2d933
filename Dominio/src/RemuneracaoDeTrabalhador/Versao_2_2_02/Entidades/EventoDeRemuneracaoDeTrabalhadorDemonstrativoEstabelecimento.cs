/*
 * Establishment or work location within a pay statement, identified the same way as the
 * agreement-side establishment but also carrying DiasTrabalhadosAvulso, which is nullable so it
 * can be omitted.
 */
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimento
    {
        public string TipoInscricaoLotacao { get; set; }
        public string InscricaoLotacao { get; set; }
        public string LotacaoeSocial { get; set; }
        public int? DiasTrabalhadosAvulso { get; set; }
        public List<EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimentoApuracao> Apuracoes { get; set; }

        /// <summary>
        /// Apuracoes starts empty rather than null.
        /// </summary>
        public EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimento()
        {
            Apuracoes = new List<EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimentoApuracao>();
        }
    }
}
