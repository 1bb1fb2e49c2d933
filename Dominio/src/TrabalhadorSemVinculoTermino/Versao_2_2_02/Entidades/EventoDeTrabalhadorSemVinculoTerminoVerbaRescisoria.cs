/*
 * Groups establishment entries under one receipt identifier; the constructor creates an empty
 * Estabelecimentos list, so it is not null unless a caller assigns null.
 */
using System.Collections.Generic;

namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Entidades
{
    public class EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoria
    {
        public string IdentificadorRecibo { get; set; }
        public List<EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoriaEstabelecimento> Estabelecimentos { get; set; }

        public EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoria()
        {
            Estabelecimentos = new List<EventoDeTrabalhadorSemVinculoTerminoVerbaRescisoriaEstabelecimento>();
        }
    }
}
