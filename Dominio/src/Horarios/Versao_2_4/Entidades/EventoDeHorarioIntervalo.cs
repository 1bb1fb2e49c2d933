/*
 * One schedule interval, whose start and end are nullable, so it can hold a duration without
 * times.
 */
namespace Dominio.Horarios.Versao_2_4.Entidades
{
    public class EventoDeHorarioIntervalo
    {
        public string TipoIntervaloeSocial { get; set; }
        public int DuracaoIntervalo { get; set; }
        public int? InicioIntervalo { get; set; }
        public int? TerminoIntervalo { get; set; }
    }
}
