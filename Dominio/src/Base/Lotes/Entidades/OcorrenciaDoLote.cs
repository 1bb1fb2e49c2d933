/*
 * Same as OcorrenciaDoEvento without the event key, so it belongs to the lot as a whole through
 * Lote.Ocorrencias.
 */
using Dominio.Base.TiposComplexos;

namespace Dominio.Base.Lotes.Entidades
{
    public class OcorrenciaDoLote
    {
        public string LoteeSocial { get; set; }
        public string LoteeSocialOcorrencia { get; set; }
        public string CodigoOcorrenciaLote { get; set; }
        public string DescricaoOcorrenciaLote { get; set; }
        public string LocalizacaoOcorrenciaLote { get; set; }
        public EnumeradorDeTipoDeOcorrencia TipoOcorrenciaLote { get; set; }
    }
}
