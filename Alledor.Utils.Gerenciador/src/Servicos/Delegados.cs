/*
 * Delegates of the events raised by Copiador (copy progress, errors and merges of protected files)
 * and by GerenciadorDePermissao (permissions granted or refused).
 */
using System;
using System.IO;

namespace Alledor.Utils.Gerenciador.Servicos
{
    public delegate void EventHandlerArquivo(FileInfo arquivo);

    public delegate void EventHandlerAoIniciarCopia(int quantidade, string de, string para);

    public delegate void EventHandlerAoTerminarCopia();

    public delegate void EventHandlerErroNaCopia(Exception ex);

    /// <summary>
    /// Receives the new file from the package and the path of the protected file already in place,
    /// and writes the merged result there itself.
    /// </summary>
    public delegate void EventHandlerMergeArquivo(FileInfo arquivo, string destino);

    public delegate void OnAdicionarPermissaoPasta(string pasta, string identidade, bool comSucesso);

    public delegate void OnAdicionarPermissaoArquivo(string arquivo, string identidade, bool comSucesso);

    public delegate void OnErroPermissao(string descricao, Exception ex);
}
