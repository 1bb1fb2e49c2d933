/*
 * Holds the FA calculation settings, for either local or remote-server calculation, and compares
 * two sets field by field. Unlike the string-based CalculoFARemoto, it keeps the calculation type,
 * connection type and file generation as enums. It also keeps the port and the time limit as
 * integers.
 */
using System;

using Alledor.Utils.Base.Entidades.Enumeradores;

namespace Alledor.Utils.Base.Entidades
{
    public class ConfiguracaoDoCalculoFa : IEquatable<ConfiguracaoDoCalculoFa>
    {
        /// <summary>
        /// Fixed default limit for console execution. Nothing in this class applies it, so
        /// TempoLimiteExecConsole starts at zero until someone sets it.
        /// </summary>
        public const Int32 ciTempoPadraoLimiteExecConsole = 180;

        public TipoDeCalculoFa TipoDoCalculo { get; set; }

        public TipoDeConexaoServCalculo TipoDeConexao { get; set; }

        public GerarArquivosCalculo GerarArqCalculo { get; set; }

        public Int32 Porta { get; set; }

        public String DiretorioDeLogs { get; set; }

        public String IpDoServidor { get; set; }

        public String DiretorioDoConsole { get; set; }

        public String DiretorioDoConsoleGeracaoDeAcesso { get; set; }

        public String DiretorioDosMaps { get; set; }

        public Int32 TempoLimiteExecConsole { get; set; }

        /// <summary>
        /// Compares all ten properties and returns false at the first difference. Strings use ==,
        /// so two nulls are equal, but null and empty are not. Expects a non-null other.
        /// </summary>
        public bool Equals(ConfiguracaoDoCalculoFa other)
        {
            if (TipoDoCalculo != other.TipoDoCalculo)
            {
                return false;
            }
            if (TipoDeConexao != other.TipoDeConexao)
            {
                return false;
            }
            if (GerarArqCalculo != other.GerarArqCalculo)
            {
                return false;
            }
            if (Porta != other.Porta)
            {
                return false;
            }
            if (DiretorioDeLogs != other.DiretorioDeLogs)
            {
                return false;
            }
            if (IpDoServidor != other.IpDoServidor)
            {
                return false;
            }
            if (DiretorioDoConsole != other.DiretorioDoConsole)
            {
                return false;
            }
            if (DiretorioDoConsoleGeracaoDeAcesso != other.DiretorioDoConsoleGeracaoDeAcesso)
            {
                return false;
            }
            if (DiretorioDosMaps != other.DiretorioDosMaps)
            {
                return false;
            }
            if (TempoLimiteExecConsole != other.TempoLimiteExecConsole)
            {
                return false;
            }

            return true;
        }
    }
}
