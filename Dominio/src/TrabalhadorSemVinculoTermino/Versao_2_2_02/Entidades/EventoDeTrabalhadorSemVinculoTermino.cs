/*
 * Holds the domain-side data for a termination event of a worker without bond: identification,
 * retification receipt, termination date and cause, and two child collections of rescission
 * amounts and other-employer remunerations.
 */
using System;
using System.Collections.Generic;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Entidades
{
    public class EventoDeTrabalhadorSemVinculoTermino : Evento
    {
        public string NrReciboeSocialRetificacao { get; set; }
        public string CPF { get; set; }
        public string PIS { get; set; }
        public string CategoriaTrabalhador { get; set; }
        public DateTime DataDesligamento { get; set; }
        public string CausaRescisaoDiretoreSocial { get; set; }
        public string IndicadorContribPrev { get; set; }
        public List<EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoria> VerbasRescisorias { get; set; }
        public List<EventoDeTrabalhadorSemVinculoTerminoOutraEmpresa> RemuneracoesOutraEmpresa { get; set; }

        /// <summary>
        /// Both collections start empty instead of null, so callers can add items or iterate
        /// without a null check; the public setters can still replace them.
        /// </summary>
        public EventoDeTrabalhadorSemVinculoTermino()
        {
            VerbasRescisorias = new List<EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoria>();
            RemuneracoesOutraEmpresa = new List<EventoDeTrabalhadorSemVinculoTerminoOutraEmpresa>();
        }
    }
}
