/*
 * One agreement attached to a pay statement, with its dates, type, description and the reference
 * periods it covers.
 */
using System;
using System.Collections.Generic;

namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeTrabalhadorAcordo
    {
        public DateTime DataAcordo { get; set; }
        public string TipoAcordo { get; set; }
        /// <summary>
        /// Nullable, unlike DataAcordo, so the effective date may be absent.
        /// </summary>
        public DateTime? DataEfetivaAcordo { get; set; }
        public string DescricaoAcordo { get; set; }
        public List<EventoDeRemuneracaoDeTrabalhadorAcordoPeriodo> Periodos { get; set; }

        /// <summary>
        /// Periodos is created empty, so a new agreement has zero periods until some are added.
        /// </summary>
        public EventoDeRemuneracaoDeTrabalhadorAcordo()
        {
            Periodos = new List<EventoDeRemuneracaoDeTrabalhadorAcordoPeriodo>();
        }
    }
}
