/*
 * Holds the event's data as plain auto-properties on top of Evento. Nothing here checks that dates
 * are ordered or that strings are filled.
 */
using System;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.Funcoes.Versao_2_2_02.Entidades
{
    public class EventoDeFuncao : Evento
    {
        public string FuncaoeSocial { get; set; }
        public DateTime InicioValidade { get; set; }
        public DateTime? TerminoValidade { get; set; }
        public string DescricaoFuncao { get; set; }
        public string CBOeSocial { get; set; }
        /// <summary>
        /// NovaValidadeIni and NovaValidadeFim are both nullable, so either may be left unset on
        /// its own.
        /// </summary>
        public DateTime? NovaValidadeIni { get; set; }
        public DateTime? NovaValidadeFim { get; set; }
    }
}
