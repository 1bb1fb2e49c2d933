using System;
using System.Diagnostics;

namespace Testes.Ferramentas
{
    // A display for the WinForms controls: the one in DISPLAY, or else an Xvfb started here on a free
    // display number (Xvfb -displayfd prints the number it took) and stopped when the tests end.
    public sealed class Tela : IDisposable
    {
        private readonly Process Xvfb;

        public Tela()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
                return;
            Xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 1024x768x24")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            Environment.SetEnvironmentVariable("DISPLAY", ":" + Xvfb.StandardOutput.ReadLine().Trim());
        }

        public void Dispose()
        {
            if (Xvfb != null && !Xvfb.HasExited)
                Xvfb.Kill();
        }
    }
}
