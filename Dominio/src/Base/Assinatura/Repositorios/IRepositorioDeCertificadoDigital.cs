/*
 * Contract to bulk-update CertificadoDigital records and to fetch one by an Empresa string.
 */
using Dominio.Base.Assinatura.Entidades;
using System.Collections.Generic;

namespace Dominio.Base.Assinatura.Repositorios
{
    public interface IRepositorioDeCertificadoDigital
    {
        void Atualizar(List<CertificadoDigital> Certificados);

        CertificadoDigital ObterPorEmpresa(string Empresa);
    }
}
