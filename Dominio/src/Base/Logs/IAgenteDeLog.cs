/*
 * Logging contract with a settable directory, plain, warning, error, exception and titled
 * text-area writes, and an Encerrar call.
 */
using System;

namespace Dominio.Base.Logs
{
    public interface IAgenteDeLog
    {
        string Diretorio { get; set; }

        void Encerrar();

        void Escrever(string conteudo);

        void EscreverComAreaDeTexto(string Conteudo, string Titulo);

        void EscreverComAviso(string conteudo);

        void EscreverComErro(string conteudo);

        void EscreverComExcecao(string conteudo, Exception ex);
    }
}
