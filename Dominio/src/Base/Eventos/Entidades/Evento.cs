/*
 * Base entity shared by every event: employer identity, generation, batch, status, processing,
 * receipt and inconsistency data. Every event entity derives from it, and the generic event
 * service accepts only types that do.
 */
using System;
using Dominio.Base.TiposComplexos;

namespace Dominio.Base.Eventos.Entidades
{
    public class Evento
    {
        public string EventoeSocial { get; set; }
        public EnumeradorDeTipoDeEventoeSocial TipoEventoeSocial { get; set; }
        public EnumeradorDeTipoDeOperacaoeSocial TipoOperacaoeSocial { get; set; }
        public DateTime? DataHoraGeracao { get; set; }
        public string OperadorGeracao { get; set; }
        public string Empresa { get; set; }
        /// <summary>
        /// Type sbyte, which reads as 0 when unset, the same type as tpInsc in the events' employer
        /// identification. NumeroDeInscricaoDoEmpregador is a string, like nrInsc there.
        /// </summary>
        public sbyte TipoDeInscricaoDoEmpregador { get; set; }
        public string NumeroDeInscricaoDoEmpregador { get; set; }
        public string Versao { get; set; }
        public int? PrioridadeEventoeSocial { get; set; }
        public string LoteeSocial { get; set; }
        public EnumeradorDeSituacaoeSocial SituacaoeSocial { get; set; }
        public DateTime? DataHoraSituacao { get; set; }
        public string OperadorSituacao { get; set; }
        public EnumeradorDeBloqueioEventoeSocial BloqueioEventoeSocial { get; set; }
        /// <summary>
        /// Nullable, so null can mark an unset processing state. SituacaoeSocial and
        /// BloqueioEventoeSocial above are not nullable and read as enum value 0 when unset.
        /// </summary>
        public EnumeradorDeSituacaoProcessamentoeSocial? SituacaoProcessamentoeSocial { get; set; }
        public int? RegistroExcluidoeSocial { get; set; }
        public string NumeroReciboeSocial {get;set;}
        public string MensagemInconsistencia { get; set; }
        public string MensagemInconsistenciaDetalhe { get; set; }
    }
}
