/*
 * Describes a database connection and decides when two connections are the same.
 */
using System;

using Alledor.Utils.Base.Entidades.Enumeradores;

namespace Alledor.Utils.Base.Entidades
{
    public class ConexaoDeBancoDeDados : IEquatable<ConexaoDeBancoDeDados>
    {
        public TipoDoBancoDeDados TipoBanco { get; set; }

        public string Servidor { get; set; }

        public string Banco { get; set; }

        public string Usuario { get; set; }

        public string Senha { get; set; }

        public string Provider { get; set; }

        /// <summary>
        /// Compares the database type first, then compares the strings with case-sensitive ordinal
        /// Equals. Banco counts only for SqlServer, so two Oracle connections that differ only in
        /// Banco are equal. A null other gives false. The strings on this instance must be
        /// non-null, because Equals is called on them; a null string on other just makes the result
        /// false.
        /// </summary>
        public bool Equals(ConexaoDeBancoDeDados other)
        {
            if (other == null)
            {
                return false;
            }

            if (TipoBanco != other.TipoBanco)
            {
                return false;
            }

            if (TipoBanco == TipoDoBancoDeDados.SqlServer)
            {
                return
                    Servidor.Equals(other.Servidor) &&
                    Banco.Equals(other.Banco) &&
                    Usuario.Equals(other.Usuario) &&
                    Senha.Equals(other.Senha) &&
                    Provider.Equals(other.Provider);
            }

            return
                Servidor.Equals(other.Servidor) &&
                Usuario.Equals(other.Usuario) &&
                Senha.Equals(other.Senha) &&
                Provider.Equals(other.Provider);
        }
    }
}
