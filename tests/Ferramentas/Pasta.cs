using System;
using System.Diagnostics;
using System.IO;

namespace Testes.Ferramentas
{
    // A new empty folder for one test, with no trailing separator (the tools' callers pass
    // application folders that way), under /tmp/ferramentas-<pid>, which is deleted when the tests end.
    public static class Pasta
    {
        private static readonly string Raiz = CriarRaiz();

        private static string CriarRaiz()
        {
            string raiz = Path.Combine(Path.GetTempPath(), "ferramentas-" + Process.GetCurrentProcess().Id);
            EventHandler apagar = (o, e) =>
            {
                try { Directory.Delete(raiz, true); } catch { }
            };
            AppDomain.CurrentDomain.DomainUnload += apagar;
            AppDomain.CurrentDomain.ProcessExit += apagar;
            return raiz;
        }

        public static string Nova()
        {
            string pasta = Path.Combine(Raiz, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            return pasta;
        }
    }
}
