/*
 * Domain model for a server remuneration event: worker identification plus demonstratives that
 * nest down to establishments, assessments and rubric lines.
 */
using System.Collections.Generic;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeServidor : Evento
    {
        public string NrReciboeSocialRetificacao { get; set; }
        public string CPF { get; set; }
        public string PIS { get; set; }
        public int? NroDepRPPS { get; set; }
        public List<EventoDeRemuneracaoDeServidorDemonstrativo> Demonstrativos { get; set; }

        public EventoDeRemuneracaoDeServidor()
        {
            // Created empty so demonstratives can be added without a null check.
            Demonstrativos = new List<EventoDeRemuneracaoDeServidorDemonstrativo>();
        }
    }
}
