/*
 * Copies every file under a source folder into the same relative place under a destination folder,
 * and raises events before, during and after the run. Copiar lists all files up front, then for
 * each one creates the target directory and either overwrites the target or, when the target is
 * protected and already exists, skips it or passes it to a merge handler. ArquivosNaoSubstituiveis
 * and ArquivosMerge are read on every file, so they must be filled before Copiar is called. A
 * failure while copying stops the remaining files and is reported only through the error event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Alledor.Utils.Gerenciador.Servicos
{
    /// <summary>
    /// Classe para realizar cópias de arquivos
    /// </summary>
    public class Copiador
    {
        /// <summary>
        /// Evento disparado depois de copiar um arquivo
        /// </summary>
        public event EventHandlerArquivo DepoisDeCopiarArquivo;

        /// <summary>
        /// Evento disparado quando for iniciar o processo de copia
        /// </summary>
        public event EventHandlerAoIniciarCopia AoIniciarCopia;

        /// <summary>
        /// Evento disparado quando terminar a copia de arquivos
        /// </summary>
        public event EventHandlerAoTerminarCopia AoTerminarCopia;

        /// <summary>
        /// Evento disparado quando ocorrer um erro na copia
        /// de um arquivo
        /// </summary>
        public event EventHandlerErroNaCopia AoOcorrerErroNaCopiaDeArquivo;

        /// <summary>
        /// Indica uma lista de arquivos que não pode
        /// ser substituidos caso estejam presentes no
        /// destino, por exemplo, o arquivo principal.config
        /// de uma aplicação Alledor.Net
        /// </summary>
        public List<string> ArquivosNaoSubstituiveis { get; set; }

        /// <summary>
        /// Indica uma lista de arquivos que devem ser mergeados.
        /// Estes arquivos devem ser arquivos recursos da aplicacao
        /// </summary>
        public Dictionary<string, EventHandlerMergeArquivo> ArquivosMerge { get; set; }

        /// <summary>
        /// Incializa uma nova instância da classe
        /// </summary>
        public Copiador()
        {
            // Both collections start empty, so with no setup every file is overwritten and no
            // merge handler runs.
            this.ArquivosNaoSubstituiveis = new List<string>();
            this.ArquivosMerge = new Dictionary<string, EventHandlerMergeArquivo>();
        }

        /// <summary>
        /// Dispara o evento depois de copiar um arquivo
        /// </summary>
        private void DispararDepoisDeCopiarArquivo(FileInfo file)
        {
            // The null check lets the copier run with no subscriber attached.
            if (DepoisDeCopiarArquivo != null)
                DepoisDeCopiarArquivo(file);
        }

        /// <summary>
        /// Dispara o evento ao iniciar a copia
        /// </summary>
        private void DispararAoIniciarCopia(int qtd, string de, string para)
        {
            if (AoIniciarCopia != null)
                AoIniciarCopia(qtd, de, para);
        }

        /// <summary>
        /// Dispara o evento depois de terminar a copia
        /// </summary>
        private void DispararAoTerminarCopia()
        {
            if (AoTerminarCopia != null)
                AoTerminarCopia();
        }

        /// <summary>
        /// Dispara o evento ao ocorrer um erro na copia
        /// </summary>
        private void DispararAoOcorrerErroNaCopiaDeArquivo(Exception ex)
        {
            if (AoOcorrerErroNaCopiaDeArquivo != null)
                AoOcorrerErroNaCopiaDeArquivo(ex);
        }

        /// <summary>
        /// Indica se o arquivo é um arquivo nunca sobreescrivel.
        /// um exemplo de arquivo nunca sobreescrivel é o
        /// arquivo principal.config de aplicações Alledor.Net.
        /// Desta forma um arquivo nunca sobreescrivel só é
        /// copiado quando ainda não existe no destino.
        /// </summary>
        private bool ArquivoInsubstituivel(string arquivo, string destino)
        {
            // Entries are paths relative to the destination root. With destino "D:\b" and entry
            // "principal.config", only "D:\b\principal.config" is protected, not
            // "D:\b\sub\principal.config".
            foreach (string item in this.ArquivosNaoSubstituiveis)
            {
                // The comparison is ordinal and case-sensitive. The result is true only when the
                // target already exists, so a protected file is still copied the first time.
                if (File.Exists(arquivo) &&
                    arquivo.Equals(string.Format("{0}\\{1}", destino, item)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Indica se o arquivo esta para sofrer um merge
        /// </summary>
        private bool ArquivoMerge(string arquivo)
        {
            // On a dictionary, FirstOrDefault yields a pair with a null Value when the key is
            // absent. The answer is therefore true only for a registered file name that has a
            // non-null handler.
            if (this.ArquivosMerge.FirstOrDefault(x => x.Key.Equals(arquivo)).Value != null)
                return true;
            return false;
        }

        /// <summary>
        /// Efetua as cópias de arquivos e pastas da origem para
        /// o destino
        /// </summary>
        /// <param name="origem">Pasta de origem dos arquivos</param>
        /// <param name="destino">Pasta de destino</param>
        /// <returns>TRUE caso todos os arquivos tenham sido copiados, caso contrario FALSE</returns>
        public bool Copiar(string origem, string destino)
        {
            FileInfo[] arquivos = null;
            try
            {
                // busca todas as pastas e seus arquivos da origem
                DirectoryInfo di = new DirectoryInfo(origem);
                // obtém todos os arquivos filhos da pasta raiz
                arquivos = di.GetFiles("*", SearchOption.AllDirectories);
                // dispara o evento
                this.DispararAoIniciarCopia(arquivos.Count(), origem, destino);
            }
            catch (Exception ex)
            {
                // Failures while listing the source, such as a missing folder, are wrapped and
                // thrown before any file is touched or the end event fires.
                throw new Exception("Ocorreu uma falha ao iniciar o processo de copia de arquivos.", ex);
            }

            // caso nao tenha arquivos, retorna
            if (arquivos == null)
                return false;

            // One try block wraps the whole loop, so the first failing file ends the run. The
            // remaining files are not copied, but the end event still fires and true is still
            // returned.
            try
            {
                // percorrendo todos os arquivos
                foreach (FileInfo arquivo in arquivos)
                {
                    // The source root is swapped for the destination root by string replacement.
                    // With origem "C:\a", destino "D:\b" and a file in "C:\a\css", the target
                    // directory becomes "D:\b\css". origem must be written exactly as
                    // DirectoryName reports it.
                    string pastaDeDestino = arquivo.DirectoryName.Replace(origem, destino);
                    if (!Directory.Exists(pastaDeDestino))
                        Directory.CreateDirectory(pastaDeDestino);
                    string arquivoDestino = string.Format("{0}\\{1}", pastaDeDestino, arquivo.Name);
                    // verificando se é um arquivo preservavel
                    if (!ArquivoInsubstituivel(arquivoDestino, destino))
                    {
                        // copia e dispara o evento depois da copia
                        arquivo.CopyTo(arquivoDestino, true);
                        // The event receives the source FileInfo, not the target path.
                        this.DispararDepoisDeCopiarArquivo(arquivo);
                    }
                    // caso seja preservavel, verifica se é um arquivo de merge
                    else if (this.ArquivoMerge(arquivo.Name))
                    {
                        // Merge handlers are keyed by bare file name, but they are reached only
                        // for protected targets. The handler gets the source file and the existing
                        // target path, and does the writing itself. A protected file with no
                        // handler is skipped and raises no event.
                        this.ArquivosMerge.FirstOrDefault(x => x.Key.Equals(arquivo.Name)).Value(arquivo, arquivoDestino);
                        this.DispararDepoisDeCopiarArquivo(arquivo);
                    }
                }
            }
            catch (Exception ex)
            {
                // If a subscriber rethrows here, the exception leaves Copiar and the end event is
                // not raised.
                this.DispararAoOcorrerErroNaCopiaDeArquivo(ex);
            }

            // dispara evento depois de terminar
            this.DispararAoTerminarCopia();
            // An empty source folder still raises the start event with a count of 0 and the end
            // event, and returns true.
            return true;
        }
    }
}
