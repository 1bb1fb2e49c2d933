/*
 * Holds the domain data of a CarreiraPublica event on top of Evento: an identifier, validity
 * dates, a description, law data and a new-validity range.
 */
using System;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.CarreirasPublicas.Versao_2_2_02.Entidades
{
    public class EventoDeCarreiraPublica : Evento
    {
        public string CarreiraPublicaeSocial { get; set; }
        public DateTime InicioValidade { get; set; }
        /// <summary>
        /// Nullable, unlike InicioValidade, so a record may carry no end of validity.
        /// </summary>
        public DateTime? TerminoValidade { get; set; }
        public string Descricao100 { get; set; }
        public string LeiOrigemCarreira { get; set; }
        public DateTime DataLeiCarreira { get; set; }
        public int SituacaoLeiCarreira { get; set; }
        /// <summary>
        /// Both new-validity bounds are nullable and may stay unset.
        /// </summary>
        public DateTime? NovaValidadeIni { get; set; }
        public DateTime? NovaValidadeFim { get; set; }
    }
}
