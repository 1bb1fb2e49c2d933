using System;
using System.IO;

namespace Testes.Ferramentas
{
    // A new empty folder under /tmp for one test, with no trailing separator (the tools' callers pass
    // application folders that way).
    public static class Pasta
    {
        public static string Nova()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "ferramentas-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            return pasta;
        }
    }
}
