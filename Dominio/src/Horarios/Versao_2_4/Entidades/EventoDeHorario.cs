/*
 * Domain model of a work-schedule event for version 2.4: dates are DateTime and times and
 * durations are int, while this version's XML classes carry them as strings.
 */
using System;
using System.Collections.Generic;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.Horarios.Versao_2_4.Entidades
{
    public class EventoDeHorario : Evento
    {
        public string HorarioeSocial { get; set; }
        public DateTime InicioValidade { get; set; }
        public DateTime? TerminoValidade { get; set; }
        public int HoraEntradaeSocial { get; set; }
        public int HoraSaidaeSocial { get; set; }
        public int DuracaoJornadaeSocial { get; set; }
        public string HorPermiteFlexibilidade { get; set; }
        public DateTime? NovaValidadeIni { get; set; }
        public DateTime? NovaValidadeFim { get; set; }
        public List<EventoDeHorarioIntervalo> Intervalos { get; set; }

        public EventoDeHorario()
        {
            // Starting with an empty list lets callers add intervals without a null check, though
            // the setter can still replace it.
            Intervalos = new List<EventoDeHorarioIntervalo>();
        }
    }
}
