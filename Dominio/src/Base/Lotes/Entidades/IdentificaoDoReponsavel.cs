/*
 * Pair of TipoInscricao and NumeroInscricao, used by Lote for both employer and sender.
 */
namespace Dominio.Base.Lotes.Entidades
{
    public class IdentificaoDoReponsavel
    {
        public int TipoInscricao { get; set; }
        public string NumeroInscricao { get; set; }
    }
}
