/*
 * One day-type and schedule pair in the initial-registration event's Horarios list.
 */
namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.Entidades
{
    public class EventoDeCadastramentoInicialDoVinculoHorario
    {
        public string TipoDiaeSocial { get; set; }
        public string HorarioeSocial { get; set; }
    }
}
