/*
 * One reference period inside an agreement, identified by its date, holding the establishments
 * listed for that period.
 */
using System;
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeTrabalhadorAcordoPeriodo
    {
        public DateTime PeriodoReferenciaeSocial { get; set; }
        public List<EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimento> Estabelecimentos { get; set; }

        /// <summary>
        /// The list starts empty rather than null, so callers can add establishments without a null
        /// check.
        /// </summary>
        public EventoDeRemuneracaoDeTrabalhadorAcordoPeriodo()
        {
            Estabelecimentos = new List<EventoDeRemuneracaoDeTrabalhadorAcordoPeriodoEstabelecimento>();
        }
    }
}
