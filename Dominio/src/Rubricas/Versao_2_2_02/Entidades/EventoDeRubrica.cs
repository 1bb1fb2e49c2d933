/*
 * Holds one rubric record as a domain event. It extends Evento with identification, validity dates
 * and descriptive codes, plus four lists of linked process records, one list per category (CP,
 * IRRF, FGTS, SIND). The constructor starts each list empty, so callers can add to or loop over
 * them at once.
 */
using Dominio.Base.Eventos.Entidades;
using System;
using System.Collections.Generic;

namespace Dominio.Rubricas.Versao_2_2_02.Entidades
{
    public class EventoDeRubrica : Evento
    {
        public string RubricaeSocial { get; set; }
        public string IdentificacaoTabRubrica { get; set; }
        public DateTime InicioValidade { get; set; }
        /// <summary>
        /// Nullable, so it can stay unset; InicioValidade is a plain DateTime and reads as
        /// DateTime.MinValue when never assigned.
        /// </summary>
        public DateTime? TerminoValidade { get; set; }
        public string DescricaoRubrica { get; set; }
        public string NaturezaRubrica { get; set; }
        public string IndicativoTipoRubrica { get; set; }
        public string IncidPrevRubrica { get; set; }
        public string IncidIRRFRubrica { get; set; }
        public string IncidFGTSRubrica { get; set; }
        public string IncidCSRubrica { get; set; }
        public string RepercuteDSR { get; set; }
        public string Repercute13Salario { get; set; }
        public string RepercuteFerias { get; set; }
        public string RepercuteRescisao { get; set; }
        public List<EventoDeRubricaProcessoCP> ProcessosCP { get; set; }
        public List<EventoDeRubricaProcessoIRRF> ProcessosIRRF { get; set; }
        public List<EventoDeRubricaProcessoFGTS> ProcessosFGTS { get; set; }
        public List<EventoDeRubricaProcessoSIND> ProcessosSIND { get; set; }
        /// <summary>
        /// A second pair of nullable dates, kept apart from InicioValidade and TerminoValidade;
        /// either may be null on its own.
        /// </summary>
        public DateTime? NovaValidadeIni { get; set; }
        public DateTime? NovaValidadeFim { get; set; }

        public EventoDeRubrica()
        {
            // Empty lists mean no linked processes, but the public setters still let a caller
            // replace any list with null.
            this.ProcessosCP = new List<EventoDeRubricaProcessoCP>();
            this.ProcessosIRRF = new List<EventoDeRubricaProcessoIRRF>();
            this.ProcessosFGTS = new List<EventoDeRubricaProcessoFGTS>();
            this.ProcessosSIND = new List<EventoDeRubricaProcessoSIND>();
        }
    }

    /// <summary>
    /// Only the CP record carries a process type and a decision extent besides the number and
    /// suspension code, and all four values are strings.
    /// </summary>
    public class EventoDeRubricaProcessoCP
    {
        public string TipoProcessoCP { get; set; }
        public string NRProcessoeSocialCP { get; set; }
        public string ExtensaoDecisaoCP { get; set; }
        public string CodigoIndicSuspProc { get; set; }
    }

    public class EventoDeRubricaProcessoIRRF
    {
        public string NrProcessoeSocialIRRF { get; set; }
        public string CodigoIndicSuspProc { get; set; }
    }

    public class EventoDeRubricaProcessoFGTS
    {
        public string NrProcessoeSocialFGTS { get; set; }
        public string CodigoIndicSuspProc { get; set; }
    }

    public class EventoDeRubricaProcessoSIND
    {
        public string NrProcessoeSocialSIND { get; set; }
        public string CodigoIndicSuspProc { get; set; }
    }
}
