/*
 * Describes how users log in, and compares two such settings.
 */
using System;

using Alledor.Utils.Base.Entidades.Enumeradores;

namespace Alledor.Utils.Base.Entidades
{
    public class ConfiguracaoDeAutenticacao : IEquatable<ConfiguracaoDeAutenticacao>
    {
        public ModoDeAutenticacao Modo { get; set; }

        public string Dominio { get; set; }

        public string Endereco { get; set; }

        /// <summary>
        /// Branches on this instance's Modo. For None, Windows, Aplicacao and Invalido, only the
        /// modes are compared, so two Windows settings with different Dominio are equal. For Ldap,
        /// Dominio and Endereco must also match, and both must be non-null on this side. Any other
        /// Modo (Solicitacoes included) gives false, even against itself. Expects a non-null other.
        /// </summary>
        public bool Equals(ConfiguracaoDeAutenticacao other)
        {
            switch (Modo)
            {
                case ModoDeAutenticacao.None:
                case ModoDeAutenticacao.Windows:
                case ModoDeAutenticacao.Aplicacao:
                case ModoDeAutenticacao.Invalido:
                    return Modo == other.Modo;
                case ModoDeAutenticacao.Ldap:
                    if (Modo != other.Modo)
                    {
                        return false;
                    }

                    if (!Dominio.Equals(other.Dominio))
                    {
                        return false;
                    }

                    if (!Endereco.Equals(other.Endereco))
                    {
                        return false;
                    }

                    return true;
                default:
                    return false;
            }
        }
    }
}
