/*
 * Contract that exposes an X509Certificate2 and its asymmetric algorithm, and a Carregar call that
 * takes an Empresa string and returns a bool.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Dominio.Base.Assinatura.Servicos
{
    public interface IServicoDeCertificadoDigital
    {
        X509Certificate2 Certificado { get; }

        AsymmetricAlgorithm ProvedorDeServicoDeCriptografia { get; }

        void Atualizar();

        bool Carregar(string Empresa);
    }
}
