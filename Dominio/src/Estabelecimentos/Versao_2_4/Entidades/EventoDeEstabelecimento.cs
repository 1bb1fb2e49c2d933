/*
 * Carries one establishment table event for this layout as flat typed properties over the shared
 * Evento base. Nullable properties can be left empty. Non-nullable ints and InicioValidade
 * silently keep their defaults (0 and DateTime.MinValue) unless assigned, so they need explicit
 * values. Apart from the constructor, the class has no behaviour.
 */
using System;
using System.Collections.Generic;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.Estabelecimentos.Versao_2_4.Entidades
{
    public class EventoDeEstabelecimento : Evento
    {
        public int TipoInscricaoeSocial { get; set; }
        public string InscricaoeSocial { get; set; }
        public DateTime InicioValidade { get; set; }
        public DateTime? TerminoValidade { get; set; }
        public int CNAEeSocial { get; set; }
        public int AliquotaRATEstab { get; set; }
        public decimal? AliquotaFAP { get; set; }
        public decimal? AliqRatAjustada { get; set; }
        public int? TipoProcessoRAT { get; set; }
        public string NrProcessoRAT { get; set; }
        public int? CodigoIndicSuspProcRAT { get; set; }
        public int? TipoProcessoFAP { get; set; }
        public string NrProcessoFAP { get; set; }
        public int? CodigoIndicSuspProcFAP { get; set; }
        public int? TipoCAEPF { get; set; }
        public int? IndicSubstContrObra { get; set; }
        public int OpcaoRegPontoeSocial { get; set; }
        public int IndicContratAprendiz { get; set; }
        public string NrProcessoAprendiz { get; set; }
        public string ContratAprendizEntEduc { get; set; }
        public List<string> InscricaoEntEduc { get; set; }
        public int? IndicContratPCD { get; set; }
        public string NrProcessoPCD { get; set; }
        public DateTime? NovaValidadeIni { get; set; }
        public DateTime? NovaValidadeFim { get; set; }

        /// <summary>
        /// InscricaoEntEduc begins as an empty list so entries can be added straight away. A later
        /// null assignment through the setter would undo that guarantee.
        /// </summary>
        public EventoDeEstabelecimento()
        {
            this.InscricaoEntEduc = new List<string>();
        }
    }
}
