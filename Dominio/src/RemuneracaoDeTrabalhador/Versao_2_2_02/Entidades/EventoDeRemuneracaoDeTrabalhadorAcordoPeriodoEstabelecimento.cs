/*
 * An establishment or work location within an agreement period, identified by registration type
 * and number plus an eSocial location code, with its Anteriores list of per-enrolment calculation
 * entries.
 */
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimento
    {
        public string TipoInscricaoLotacao { get; set; }
        public string InscricaoLotacao { get; set; }
        public string LotacaoeSocial { get; set; }
        public List<EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimentoApuracao> Anteriores { get; set; }

        /// <summary>
        /// Anteriores is initialised empty so it is never null on a new instance.
        /// </summary>
        public EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimento()
        {
            Anteriores = new List<EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimentoApuracao>();
        }
    }
}
