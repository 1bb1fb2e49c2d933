/*
 * Models a tax-allocation table event in domain terms, with validity dates, allocation and
 * registration codes, contractor and owner data, and third-party process entries.
 */
using System;
using System.Collections.Generic;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.LotacoesTributarias.Versao_2_4.Entidades
{
    public class EventoDeLotacaoTributaria : Evento
    {
        public string LotacaoeSocial { get; set; }
        /// <summary>
        /// This is a non-nullable DateTime, so it holds DateTime.MinValue if it is never assigned.
        /// </summary>
        public DateTime InicioValidade { get; set; }
        public DateTime? TerminoValidade { get; set; }
        public string TipoLotacao { get; set; }
        public string TipoInscricaoLotacao { get; set; }
        public string InscricaoLotacao { get; set; }
        public string CodigoFPAS { get; set; }
        public string CodigoTerceiros { get; set; }
        public string CodigoTerceirosSusp { get; set; }
        public List<EventoDeLotacaoTributariaProcessosTerceiros> ProcessosTerceiros { get; set; }
        public string TipoInscContratante { get; set; }
        public string InscricaoContratante { get; set; }
        public string TipoInscProprietario { get; set; }
        public string InscricaoProprietario { get; set; }
        /// <summary>
        /// These are the optional new validity bounds, and both stay null unless a caller sets
        /// them.
        /// </summary>
        public DateTime? NovaValidadeIni { get; set; }
        public DateTime? NovaValidadeFim { get; set; }

        public EventoDeLotacaoTributaria()
        {
            // The list is created empty up front so entries can be added at once, though the
            // setter can still swap in another list or null.
            ProcessosTerceiros = new List<EventoDeLotacaoTributariaProcessosTerceiros>();
        }
    }

    public class EventoDeLotacaoTributariaProcessosTerceiros
    {
        public string CodigoTerceiros { get; set; }
        public string NrProcessoeSocial { get; set; }
        public string CodigoIndicSuspProc { get; set; }
    }
}
