/*
 * Holds one suspension entry: a code, a decision indicator, the decision date and a deposit
 * indicator.
 */
using System;

namespace Dominio.ProcessosAdministrativos.Versao_2_4_01.Entidades
{
    public class EventoDeProcessoAdministrativoInformacoesDeSuspensao
    {
        public string CodigoIndicSuspProc { get; set; }
        public string IndicativoDecisao { get; set; }
        public DateTime DataDecisao { get; set; }
        public string IndicativoDeposito { get; set; }
    }
}
