/*
 * Holds NumeroInscricao and a numeric TipoInscricao that identify a Transmissor.
 */
namespace Dominio.Base.Facilidades
{
    public class Transmissor
    {
        public string NumeroInscricao { get; set; }
        public int TipoInscricao { get; set; }
    }
}
