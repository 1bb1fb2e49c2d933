/*
 * Exclusion event entity that adds to Evento the excluded event's type and receipt number, CPF,
 * PIS, a period indicator and a nullable period date.
 */
namespace Dominio.Exclusao.Versao_2_2_02.Entidades
{
    using System;
    using Dominio.Base.Eventos.Entidades;

    public class EventoDeExclusao : Evento
    {
        public string TipoeSocialEventoExcluido { get; set; }

        public string NrReciboeSocialEventoExcluido { get; set; }

        public string CPF { get; set; }

        public string PIS { get; set; }

        public string IndicPeriodoApuracaoeSocial { get; set; }

        public DateTime? PeriodoApuracaoeSocial { get; set; }
    }
}
