using Dominio.Base.Configuracoes;

namespace Dominio.Base.Assinatura.Entidades
{
    /// <summary> O certificado digital que a assinatura usa: os mesmos dados de CertificadoDigitalInfo. </summary>
    public class CertificadoDigital : CertificadoDigitalInfo
    {
    }
}
