using System;
using System.Diagnostics;
using System.IO;
using Alledor.Utils.Gerenciador.Servicos;
using Xunit;

namespace Testes.Ferramentas
{
    // FrameworkDotNet runs the framework's aspnet_regiis; a shell script stands in for it and writes
    // down its arguments, one per line.
    public class FrameworkDotNetTestes
    {
        [Fact]
        public void SecaoDeConexoesECriptografadaNaPastaDaAplicacaoMesmoComEspacosEAFalhaDoUtilitarioLanca()
        {
            string framework = Pasta.Nova();
            string argumentos = Path.Combine(framework, "argumentos.txt");
            string exe = Path.Combine(framework, "aspnet_regiis.exe");
            File.WriteAllText(exe, "#!/bin/sh\nprintf '%s\\n' \"$@\" > " + argumentos + "\n");
            Process.Start("chmod", "+x " + exe).WaitForExit();

            new FrameworkDotNet(framework, "aspnet_regiis.exe").CriptografarConnectionString(@"/srv/Program Files (x86)/Alledor\", "RsaProtectedConfigurationProvider");

            Assert.Equal(new[] { "-pef", "connectionStrings", "/srv/Program Files (x86)/Alledor", "-prov", "RsaProtectedConfigurationProvider" }, File.ReadAllLines(argumentos));

            // An exit code other than 0 (a missing section or provider, say) is a failure, not an encrypted section.
            File.WriteAllText(exe, "#!/bin/sh\nexit 1\n");
            Assert.Throws<Exception>(() => new FrameworkDotNet(framework, "aspnet_regiis.exe").CriptografarConnectionString("/srv/Alledor", null));
        }
    }
}
