/*
 * Writes the portal's colour style sheet by filling placeholders in a stored template, and
 * installs a login-page theme by copying a folder with Copiador. Every failure is rethrown as an
 * exception with a portal-specific message.
 */
using System;
using System.IO;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Gerenciador.Recursos;

namespace Alledor.Utils.Gerenciador.Servicos
{
    /// <summary>
    /// The class holds no state, so each call stands on its own.
    /// </summary>
    public class GerenciadorDeCores
    {
        /// <summary>
        /// The three placeholder tokens are searched for in the Estilos.Principal template text.
        /// </summary>
        private const string cCorPrimaria = "#CorPrimaria#";
        private const string cCorSecundaria = "#CorSecundaria#";
        private const string cCorMenu = "#CorMenu#";

        /// <summary>
        /// Salva um esquema de cores do portal
        /// em um arquivo de configuração
        /// </summary>
        /// <param name="arquivo">Caminho completo do arquivo de configuração</param>
        /// <param name="cores">Esquema de cores</param>
        /// <returns></returns>
        public bool SalvarEsquemaDeCoresDoPortal(string arquivo, CoresDoPortal cores)
        {
            try
            {
                // Any existing file is removed first, so the output holds only the newly rendered
                // style sheet.
                if (File.Exists(arquivo))
                    File.Delete(arquivo);

                using (StreamWriter s = new StreamWriter(new FileStream(arquivo, FileMode.Create)))
                {
                    // Replace swaps every occurrence of a token. A null colour value makes Replace
                    // throw, and that failure reaches the catch below.
                    string estilo = Estilos.Principal.Replace(cCorPrimaria, cores.Primaria);
                    estilo = estilo.Replace(cCorSecundaria, cores.Secundaria);
                    estilo = estilo.Replace(cCorMenu, cores.TipoDoMenu);
                    s.Write(estilo);
                }
                // The result is always true; failure shows up only as an exception.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível salvar o esquema de cores do portal.", ex);
            }
        }            

        /// <summary>
        /// Salva o esquema de cores da página
        /// de login de uma aplicação Alledor. Net
        /// </summary>
        /// <param name="de">Pasta de origem dos arquivos de estilo, scripts e imagens</param>
        /// <param name="para">Pasta de destino do esquema de cores definido</param>
        /// <returns>TRUE caso tenha copiado os arquivos, caso contrario FALSE</returns>
        public bool SalvarEsquemaDeCoresPaginaLogin(string de, string para)
        {
            try
            {
                // This Copiador has no protected or merge files, so every theme file overwrites
                // its target.
                Copiador c = new Copiador();
                // The handler rethrows, so a copy failure escapes Copiar and is wrapped again at
                // the outer catch.
                c.AoOcorrerErroNaCopiaDeArquivo += new EventHandlerErroNaCopia(copiador_AoOcorrerErroNaCopiaDeArquivo);
                return c.Copiar(de, para);
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível alterar o tema da página de login do Portal.", ex);
            }
        }

        /// <summary>
        /// Evento disparado ao ocorrer um erro na copia de arquivos
        /// </summary>
        private void copiador_AoOcorrerErroNaCopiaDeArquivo(Exception ex)
        {
            // Because this is thrown inside Copiar's error path, it stops the copy before the end
            // event is raised.
            throw new Exception("Ocorreu um erro na copia do temas da página de login do portal.", ex);
        }
    }
}
