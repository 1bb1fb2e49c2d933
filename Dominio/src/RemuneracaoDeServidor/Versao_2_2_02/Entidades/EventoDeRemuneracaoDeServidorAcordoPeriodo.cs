/*
 * One reference period under an agreement, grouping the establishments whose remuneration belongs
 * to that period.
 */
using System;
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeServidorAcordoPeriodo
    {
        public DateTime PeriodoReferenciaeSocial { get; set; }
        public List<EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimento> Estabelecimentos { get; set; }

        public EventoDeRemuneracaoDeServidorAcordoPeriodo()
        {
            // Created empty so a new period can take establishments at once.
            Estabelecimentos = new List<EventoDeRemuneracaoDeServidorAcordoPeriodoEstabelecimento>();
        }
    }
}
