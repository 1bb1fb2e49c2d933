/*
 * Serializable login page theme; two themes are equal when Chave and Descricao both match by
 * case-sensitive ordinal Equals.
 */
using System;

namespace Alledor.Utils.Base.Entidades
{    
    [Serializable]
    public class TemaDaPaginaDeLogin : IEquatable<TemaDaPaginaDeLogin>
    {
        public string Chave { get; set; }
        public string Descricao { get; set; }

        public bool Equals(TemaDaPaginaDeLogin other)
        {
            return (
                string.Equals(Chave, other.Chave) &&
                string.Equals(Descricao, other.Descricao));
        }
    }
}
