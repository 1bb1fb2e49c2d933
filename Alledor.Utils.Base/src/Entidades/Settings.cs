/*
 * Holds whether HTTPS is required, together with the remote FA calculation block. The constructor
 * sets every value to a known default. Equals compares the HTTPS choice and every CalculoFARemoto
 * field.
 */
using System;

using Alledor.Utils.Base.Entidades.Enumeradores;

namespace Alledor.Utils.Base.Entidades
{
    public class Settings : IEquatable<Settings>
    {
        public RequererHttps RequererHttps { get; set; }

        public CalculoFARemoto CalculoFARemoto { get; set; }

        /// <summary>
        /// Starts with RequererHttps None, CalcularRemoto Nao and empty strings rather than nulls,
        /// so a new instance compares equal to any other new instance.
        /// </summary>
        public Settings()
        {
            RequererHttps = RequererHttps.None;

            CalculoFARemoto = new CalculoFARemoto();
            CalculoFARemoto.CalcularRemoto = CalcularRemoto.Nao;
            CalculoFARemoto.IPServidor = string.Empty;
            CalculoFARemoto.TipoDeConexao = String.Empty;
            CalculoFARemoto.GrupoDeAcesso = String.Empty;
            CalculoFARemoto.GerarArquivosCalculo = String.Empty;
            CalculoFARemoto.Porta = String.Empty;
            CalculoFARemoto.DiretorioDoConsole = string.Empty;
            CalculoFARemoto.DiretorioDoConsoleGeracaoDeAcesso = string.Empty;
            CalculoFARemoto.TempoAguardDepCalc = string.Empty;
            CalculoFARemoto.DiretorioMapsCalculo = string.Empty;
            CalculoFARemoto.DiretorioLogCalculo = string.Empty;
            CalculoFARemoto.TempoLimiteExecConsole = string.Empty;
        }

        /// <summary>
        /// Explicit implementation, reachable only through an IEquatable reference. The switch on
        /// this instance's RequererHttps accepts the three defined values. Those cases require an
        /// equal RequererHttps, and either both blocks null or all twelve CalculoFARemoto fields
        /// equal by ==, where two nulls match. Example: a new Settings compared with one whose
        /// Porta is set to 8080 gives false. Expects a non-null other.
        /// </summary>
        bool IEquatable<Settings>.Equals(Settings other)
        {
            switch (this.RequererHttps)
            {
                case RequererHttps.None:
                case RequererHttps.Sim:
                case RequererHttps.Nao:
                    return (this.RequererHttps == other.RequererHttps) &&
                           ((this.CalculoFARemoto == null && other.CalculoFARemoto == null) ||
                           (this.CalculoFARemoto != null && other.CalculoFARemoto != null &&
                            this.CalculoFARemoto.CalcularRemoto == other.CalculoFARemoto.CalcularRemoto &&
                            this.CalculoFARemoto.IPServidor == other.CalculoFARemoto.IPServidor &&
                            this.CalculoFARemoto.TipoDeConexao == other.CalculoFARemoto.TipoDeConexao &&
                            this.CalculoFARemoto.GrupoDeAcesso == other.CalculoFARemoto.GrupoDeAcesso &&
                            this.CalculoFARemoto.GerarArquivosCalculo == other.CalculoFARemoto.GerarArquivosCalculo &&
                            this.CalculoFARemoto.Porta == other.CalculoFARemoto.Porta &&
                            this.CalculoFARemoto.DiretorioDoConsole == other.CalculoFARemoto.DiretorioDoConsole &&
                            this.CalculoFARemoto.DiretorioDoConsoleGeracaoDeAcesso == other.CalculoFARemoto.DiretorioDoConsoleGeracaoDeAcesso &&
                            this.CalculoFARemoto.TempoAguardDepCalc == other.CalculoFARemoto.TempoAguardDepCalc &&
                            this.CalculoFARemoto.DiretorioMapsCalculo == other.CalculoFARemoto.DiretorioMapsCalculo &&
                            this.CalculoFARemoto.DiretorioLogCalculo == other.CalculoFARemoto.DiretorioLogCalculo &&
                            this.CalculoFARemoto.TempoLimiteExecConsole == other.CalculoFARemoto.TempoLimiteExecConsole));
                // A RequererHttps value outside the enum makes the result false, even when an
                // instance is compared with itself.
                default:
                    return false;
            }
        }
    }
}
