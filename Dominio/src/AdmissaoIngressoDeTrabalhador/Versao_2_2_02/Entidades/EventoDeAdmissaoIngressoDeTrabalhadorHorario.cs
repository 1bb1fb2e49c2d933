/*
 * One day-type and schedule pair in the admission event's Horarios list.
 */
namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Entidades
{
    public class EventoDeAdmissaoIngressoDeTrabalhadorHorario
    {
        public string TipoDiaeSocial { get; set; }
        public string HorarioeSocial { get; set; }
    }
}
