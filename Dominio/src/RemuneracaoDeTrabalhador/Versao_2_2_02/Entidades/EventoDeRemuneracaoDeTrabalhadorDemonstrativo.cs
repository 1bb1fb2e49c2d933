/*
 * One pay statement for the worker, keyed by a receipt identifier and worker category, holding its
 * establishment entries and the agreements that apply to it.
 */
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeTrabalhadorDemonstrativo
    {
        public string IdentificadorRecibo { get; set; }
        public string CategoriaTrabalhador { get; set; }
        public List<EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimento> Estabelecimentos { get; set; }
        public List<EventoDeRemuneracaoDeTrabalhadorAcordo> Acordos { get; set; }

        /// <summary>
        /// Both child lists are created empty so a statement can be filled incrementally without
        /// null checks.
        /// </summary>
        public EventoDeRemuneracaoDeTrabalhadorDemonstrativo()
        {
            Estabelecimentos = new List<EventoDeRemuneracaoDeTrabalhadorDemonstrativoEstabelecimento>();
            Acordos = new List<EventoDeRemuneracaoDeTrabalhadorAcordo>();
        }
    }
}
