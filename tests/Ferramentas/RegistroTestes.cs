using System;
using Alledor.Utils.Base.Utils;
using Alledor.Utils.Gerenciador.Servicos;
using Xunit;

namespace Testes.Ferramentas
{
    // The IIS checks read Mono's file-backed registry, here an empty one of the test's own
    // (MONO_REGISTRY_PATH, set before the process first touches the registry).
    public class RegistroTestes
    {
        [Fact]
        public void IisEAspNetSoContamComoInstaladosQuandoORegistroDizEMaisNada()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Pasta.Nova());
            var iis = new GerenciadorDoIIS();

            Assert.False(iis.IISInstalado());
            Assert.False(new GerenciadorServicoInformacao().IISInstalado());

            using (var componentes = RegEdit.AbrirChaveEmLocalMachine().CreateSubKey(@"Software\Microsoft\InetStp\Components"))
            {
                componentes.SetValue("ASPNET", "1");
                componentes.SetValue("StaticContent", "0");
            }

            Assert.True(iis.IISInstalado());
            Assert.True(iis.AspNetInstaladoNoIIS());
            Assert.False(new GerenciadorServicoInformacao().ConteudoEstaticoInstalado());
        }
    }
}
