/*
 * Holds the SMTP sender, server and credentials, and tells whether two such sets match in every
 * field.
 */
using System;

namespace Alledor.Utils.Base.Entidades
{
    public class ConfiguracaoDeSmtp : IEquatable<ConfiguracaoDeSmtp>
    {
        public string De { get; set; }

        public string Host { get; set; }

        public int Porta { get; set; }

        public bool CredemciaisPadrao { get; set; }

        public bool HabilitarSsl { get; set; }

        public string Usuario { get; set; }

        public string Senha { get; set; }

        /// <summary>
        /// Checks the fields in order and returns false at the first difference. Strings use
        /// case-sensitive ordinal Equals, so host names that differ only in case count as
        /// different. A null other gives false. De, Host, Usuario and Senha must be non-null on
        /// this instance.
        /// </summary>
        public bool Equals(ConfiguracaoDeSmtp other)
        {
            if (other == null)
            {
                return false;
            }

            if (!De.Equals(other.De))
            {
                return false;
            }

            if (!Host.Equals(other.Host))
            {
                return false;
            }

            if (!Porta.Equals(other.Porta))
            {
                return false;
            }

            if (!CredemciaisPadrao.Equals(other.CredemciaisPadrao))
            {
                return false;
            }

            if (!HabilitarSsl.Equals(other.HabilitarSsl))
            {
                return false;
            }

            if (!Usuario.Equals(other.Usuario))
            {
                return false;
            }

            if (!Senha.Equals(other.Senha))
            {
                return false;
            }

            return true;
        }
    }
}
