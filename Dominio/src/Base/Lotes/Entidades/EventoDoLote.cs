/*
 * Result of one event inside a lot: the lot key, the Evento itself, the response code and text,
 * the reception and processing data, and the list of its occurrences.
 */
using System;
using System.Collections.Generic;
using Dominio.Base.TiposComplexos;

namespace Dominio.Base.Lotes.Entidades
{
    public class EventoDoLote
    {
        public string LoteeSocial { get; set; }
        public Eventos.Entidades.Evento Evento { get; set; }
        public EnumeradorDeRespostaProcessamentoDoEvento CodigoResposta { get; set; }
        public string DescricaoResposta { get; set; }
        public EnumeradorDeTipoDeAmbienteDeRecepcao TipoAmbienteRecepcao { get; set; }
        /// <summary>
        /// The nullable dates stay null until a reception or processing has been recorded.
        /// </summary>
        public DateTime? DataHoraRecepcao { get; set; }
        public string VersaoAplicativoRecepcao { get; set; }
        public DateTime? DataHoraProcessamento { get; set; }
        public string VersaoAplicativoProcessamento { get; set; }
        public string HashProcessamento { get; set; }
        /// <summary>
        /// Null until a list is assigned; nothing here creates one.
        /// </summary>
        public List<OcorrenciaDoEvento> Ocorrencias { get; set; }
    }
}
