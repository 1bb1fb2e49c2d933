/*
 * Holds one version 2.4 process event in domain form. Its fields match the 2_2_02 entity one for
 * one, but it is a separate type, so values must be mapped between the versions.
 */
using System;
using System.Collections.Generic;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.ProcessosAdministrativos.Versao_2_4.Entidades
{
    public class EventoDeProcessoAdministrativo : Evento
    {
        public string TipoProcessoeSocial { get; set; }
        public string NrProcessoeSocial { get; set; }
        public DateTime InicioValidade { get; set; }
        public DateTime? TerminoValidade { get; set; }
        public string IndicativoAutoria { get; set; }
        public string IndicMateriaProcesso { get; set; }
        public string UFVara { get; set; }
        public string CodigoMunicipioIBGE { get; set; }
        public string IdentificacaoVara { get; set; }
        public DateTime? NovaValidadeIni { get; set; }
        public DateTime? NovaValidadeFim { get; set; }
        public List<EventoDeProcessoAdministrativoInformacoesDeSuspensao> InformacoesDeSuspensao { get; set; }

        /// <summary>
        /// Starts the suspension list empty, so it is never null after construction, though the
        /// public setter can still replace it.
        /// </summary>
        public EventoDeProcessoAdministrativo()
        {
            InformacoesDeSuspensao = new List<EventoDeProcessoAdministrativoInformacoesDeSuspensao>();
        }
    }
}
