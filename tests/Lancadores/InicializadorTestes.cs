/*
 * Runs each product's Inicializador.Iniciar against a throwaway shell script placed where the
 * executable is expected. It checks that the arguments arrive unchanged, and that a missing
 * executable surfaces as an Exception wrapping FileNotFoundException.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace Testes.Lancadores
{
    // Both launchers start an exe from the base directory; a shell script stands in for the exe.
    [Collection("Lancadores")]
    public class InicializadorTestes
    {
        /// <summary>
        /// Writes the script, starts it through the given launcher and returns the argument line
        /// the script echoed into a temp file.
        /// </summary>
        private static string Iniciar(string exe, Func<string, bool> iniciar)
        {
            string arquivo = AppDomain.CurrentDomain.BaseDirectory + exe;
            string saida = Path.Combine(Path.GetTempPath(), exe + ".args");
            // A leftover file from an earlier run would end the wait below too early.
            File.Delete(saida);
            File.WriteAllText(arquivo, "#!/bin/sh\necho \"$@\" > " + saida + "\n");
            try
            {
                System.Diagnostics.Process.Start("chmod", "+x " + arquivo).WaitForExit();
                Assert.True(iniciar("/Instala /UsaQuiosque"));
                // Waits up to 100 × 50 ms = 5 s for the file, then 100 ms more, because the file
                // can exist before echo has finished writing it.
                for (int i = 0; i < 100 && !File.Exists(saida); i++) Thread.Sleep(50);
                Thread.Sleep(100);
                return File.ReadAllText(saida).Trim();
            }
            finally
            {
                // Removing the script keeps the missing-executable test valid.
                File.Delete(arquivo);
            }
        }

        [Fact]
        public void SrhWebIniciaOExecutavelComOsParametros()
        {
            Assert.Equal("/Instala /UsaQuiosque", Iniciar("SRHWeb.exe", Alledor.SrhWeb.Inicializador.Iniciar));
        }

        [Fact]
        public void SRHeSocialIniciaOExecutavelComOsParametros()
        {
            Assert.Equal("/Instala /UsaQuiosque", Iniciar("SRHeSocial.exe", Alledor.SRHeSocial.Inicializador.Iniciar));
        }

        [Fact]
        public void ExecutavelAusenteLancaExcecaoComFileNotFound()
        {
            var srhWeb = Assert.Throws<Exception>(() => Alledor.SrhWeb.Inicializador.Iniciar(""));
            Assert.IsType<FileNotFoundException>(srhWeb.InnerException);
            var srheSocial = Assert.Throws<Exception>(() => Alledor.SRHeSocial.Inicializador.Iniciar(""));
            Assert.IsType<FileNotFoundException>(srheSocial.InnerException);
        }
    }
}
