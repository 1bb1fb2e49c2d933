/*
 * Sets up a package folder and an installed folder, runs Copiador.Copiar over them, and checks
 * each file's outcome: replaced, kept, copied fresh or passed to a merge callback. It also checks
 * which files raise DepoisDeCopiarArquivo.
 */
using System.Collections.Generic;
using System.IO;
using Alledor.Utils.Gerenciador.Servicos;
using Xunit;

namespace Testes.Ferramentas
{
    // Copiador: the update copy of a package over an installed application.
    public class CopiadorTestes
    {
        [Fact]
        public void AtualizacaoMantemOsArquivosProtegidosEEntregaOAuthenticationAoMerge()
        {
            string origem = Pasta.Nova(), destino = Pasta.Nova();
            Directory.CreateDirectory(Path.Combine(origem, "bin"));
            Directory.CreateDirectory(Path.Combine(destino, "bin"));
            File.WriteAllText(Path.Combine(origem, "web.config"), "novo");
            File.WriteAllText(Path.Combine(origem, "Settings.config"), "novo");
            File.WriteAllText(Path.Combine(origem, "authentication.config"), "<authentication><forms timeout=\"30\" /></authentication>");
            File.WriteAllText(Path.Combine(origem, "bin", "App.dll"), "nova");
            File.WriteAllText(Path.Combine(destino, "web.config"), "instalado");
            File.WriteAllText(Path.Combine(destino, "authentication.config"), "<authentication><forms timeout=\"90\" /></authentication>");
            File.WriteAllText(Path.Combine(destino, "bin", "App.dll"), "velha");

            var copiador = new Copiador();
            // Settings.config is protected but exists only in the package, so the test shows that
            // protection only keeps files that are already installed.
            copiador.ArquivosNaoSubstituiveis.AddRange(new[] { "web.config", "Settings.config", "authentication.config" });
            var mesclados = new List<string>();
            // The merge callback gets the package file and the installed path. Recording the
            // installed text shows it is still the old content when the merge runs.
            copiador.ArquivosMerge.Add("authentication.config", (arquivo, instalado) => mesclados.Add(arquivo.FullName + " > " + File.ReadAllText(instalado)));
            var copiados = new List<string>();
            copiador.DepoisDeCopiarArquivo += arquivo => copiados.Add(arquivo.Name);

            Assert.True(copiador.Copiar(origem, destino));

            Assert.Equal("instalado", File.ReadAllText(Path.Combine(destino, "web.config")));
            Assert.Equal("nova", File.ReadAllText(Path.Combine(destino, "bin", "App.dll")));
            Assert.Equal("novo", File.ReadAllText(Path.Combine(destino, "Settings.config")));
            Assert.Equal(new[] { Path.Combine(origem, "authentication.config") + " > <authentication><forms timeout=\"90\" /></authentication>" }, mesclados);
            Assert.DoesNotContain("web.config", copiados);
            // Four package files minus the protected, already installed web.config leaves three:
            // App.dll, Settings.config and authentication.config. So a merged file still raises
            // the event.
            Assert.Equal(3, copiados.Count);
        }
    }
}
