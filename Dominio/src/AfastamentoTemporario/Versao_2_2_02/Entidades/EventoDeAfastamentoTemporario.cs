/*
 * Holds the data of one AfastamentoTemporario event as settable properties on top of Evento; the
 * repository and service contracts of this version pair it with
 * EventoDoeSocialDeAfastamentoTemporario.
 */
using System;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.AfastamentoTemporario.Versao_2_2_02.Entidades
{
    /// <summary>
    /// Plain auto-properties with no checks, so any value, including null strings, is accepted.
    /// </summary>
    public class EventoDeAfastamentoTemporario : Evento
    {
        public string NrReciboeSocialRetificacao { get; set; }
        public string CPF { get; set; }
        public string PIS { get; set; }
        public string MatriculaeSocial { get; set; }
        /// <summary>
        /// Not nullable, so a start date that was never set reads as DateTime.MinValue.
        /// </summary>
        public DateTime DataInicioOcorrencia { get; set; }
        public string MotivoAfastamentoeSocial { get; set; }
        public string TipoAcidenteTransito { get; set; }
        public string CIDeSocial { get; set; }
        /// <summary>
        /// Null means no day count was given.
        /// </summary>
        public int? QtdDiasAfast { get; set; }
        public string NomeMedico { get; set; }
        public string OrgaoClasseeSocial { get; set; }
        public string RegistroConselho { get; set; }
        public string UF { get; set; }
        public string Inscricao { get; set; }
        public string OnusRemuneracaoeSocial { get; set; }
        public string EfeitoRetroativoeSocial { get; set; }
        /// <summary>
        /// Null when no end date is set, unlike the start date, which always has a value.
        /// </summary>
        public DateTime? DataTerminoOcorrencia { get; set; }
        public string ObservacaoAfastamento { get; set; }
        public string GrupoDeAfastamento { get; set; }
        public string InfoMesmoMotivo { get; set; }
    }
}
