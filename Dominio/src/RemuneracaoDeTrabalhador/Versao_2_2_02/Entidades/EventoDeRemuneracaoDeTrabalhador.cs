/*
 * Domain-side model of a worker remuneration event: worker identity and personal data sit at the
 * top, with two child collections below, amounts reported by other employers and per-category pay
 * statements. The statements nest further through establishments and calculations down to
 * individual pay items.
 */
using System;
using System.Collections.Generic;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Entidades
{
    public class EventoDeRemuneracaoDeTrabalhador : Evento
    {
        public string NrReciboeSocialRetificacao { get; set; }
        public string CPF { get; set; }
        public string PIS { get; set; }
        public string IndicadorContribPrev { get; set; }
        public string NomeTrabalhador { get; set; }
        public DateTime? Nascimento { get; set; }
        /// <summary>
        /// Nullable, so an unknown occupation code stays null instead of reading as zero.
        /// </summary>
        public int? CBOeSocial { get; set; }
        public string NaturezaAtividade { get; set; }
        public List<EventoDeRemuneracaoDeTrabalhadorOutraEmpresa> OutrasEmpresas { get; set; }
        public List<EventoDeRemuneracaoDeTrabalhadorDemonstrativo> Demonstrativos { get; set; }

        /// <summary>
        /// Both lists start empty so callers can add entries without null checks.
        /// </summary>
        public EventoDeRemuneracaoDeTrabalhador()
        {
            OutrasEmpresas = new List<EventoDeRemuneracaoDeTrabalhadorOutraEmpresa>();
            Demonstrativos = new List<EventoDeRemuneracaoDeTrabalhadorDemonstrativo>();
        }
    }
}
