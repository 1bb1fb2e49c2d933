/*
 * Contract for shared lookups: a version string, an employer inscription and a Transmissor per
 * company, the emitting application, and two service-information calls.
 */
using Dominio.Base.Lotes.Entidades;

namespace Dominio.Base.Facilidades
{
    public interface IServicoDeInformacoesComuns
    {
        string VersaoDoSistemaComplementar { get; }

        string ObterInscricaoEmpregador(string Empresa, int TipoDeInscricao, string Inscricao);

        /// <summary>
        /// Takes Inscricao and TipoDeInscricao in the reverse order from ObterInscricaoEmpregador.
        /// One is a string and the other an int, so swapped arguments fail to compile.
        /// </summary>
        Transmissor ObterTransmissor(string Empresa, string Inscricao, int TipoDeInscricao);

        string ObterAplicativoEmissor();

        void IniciarInformacoesDoServicoDoeSocial();

        void AtualizarInformacoesDoServicoDoeSocial();
    }
}
