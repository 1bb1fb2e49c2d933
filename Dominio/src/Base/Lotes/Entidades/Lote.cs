/*
 * State of one lot: its key and EnumeradorDeSituacaoDoLote state, times, response code and text,
 * reception and processing data, protocol, group, employer and sender identities, and its events
 * and occurrences.
 */
using System;
using System.Collections.Generic;
using Dominio.Base.TiposComplexos;

namespace Dominio.Base.Lotes.Entidades
{
    public class Lote
    {
        public string LoteeSocial { get; set; }
        public EnumeradorDeSituacaoDoLote SituacaoLoteeSocial { get; set; }
        /// <summary>
        /// Nullable, so null means no estimate was given.
        /// </summary>
        public int? TempoEstimadoConclusao { get; set; }
        public DateTime? TempoEstimadoConsulta { get; set; }
        public string CodigoResposta { get; set; }
        public string DescricaoResposta { get; set; }
        public DateTime? DataHoraRecepcao { get; set; }
        public string VersaoDoAplicativoRecepcao { get; set; }
        public string NrProtocoloeSocial { get; set; }
        public string VersaoAplicativoProcessamento { get; set; }
        public EnumeradorDeGrupoDeEventos Grupo { get; set; }
        public IdentificaoDoReponsavel IdentificaoEmpregador { get; set; }
        public IdentificaoDoReponsavel IdentificaoTransmissor { get; set; }
        /// <summary>
        /// Both lists are null until assigned; this class does not create them.
        /// </summary>
        public List<EventoDoLote> Eventos { get; set; }
        public List<OcorrenciaDoLote> Ocorrencias { get; set; }
    }
}
