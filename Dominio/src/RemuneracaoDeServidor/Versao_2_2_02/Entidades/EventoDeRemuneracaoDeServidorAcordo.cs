/*
 * Agreement entry inside a demonstrative, carrying its dates, a type code and the reference
 * periods it covers.
 */
using System;
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeServidorAcordo
    {
        public DateTime DataAcordo { get; set; }
        public string TipoAcordoDesligamento { get; set; }
        /// <summary>
        /// Nullable, unlike DataAcordo, so an agreement can be recorded without an effective date.
        /// </summary>
        public DateTime? DataEfetivaAcordo { get; set; }
        public List<EventoDeRemuneracaoDeServidorAcordoPeriodo> Periodos { get; set; }

        public EventoDeRemuneracaoDeServidorAcordo()
        {
            Periodos = new List<EventoDeRemuneracaoDeServidorAcordoPeriodo>();
        }
    }
}
