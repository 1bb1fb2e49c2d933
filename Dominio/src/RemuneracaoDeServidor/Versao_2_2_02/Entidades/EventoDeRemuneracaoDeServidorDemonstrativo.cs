/*
 * One demonstrative in a remuneration event, identified by a receipt identifier, holding
 * current-period establishments and any agreements.
 */
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeServidorDemonstrativo
    {
        public string IdentificadorRecibo { get; set; }
        public List<EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimento> Estabelecimentos { get; set; }
        public List<EventoDeRemuneracaoDeServidorAcordo> Acordos { get; set; }

        public EventoDeRemuneracaoDeServidorDemonstrativo()
        {
            // Both lists start empty, so current-period and agreement data can be filled
            // independently of each other.
            Estabelecimentos = new List<EventoDeRemuneracaoDeServidorDemonstrativoEstabelecimento>();
            Acordos = new List<EventoDeRemuneracaoDeServidorAcordo>();
        }
    }
}
