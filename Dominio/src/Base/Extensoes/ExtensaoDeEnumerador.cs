/*
 * Maps between enum members and the values declared on them with ValorDoEnumeradorAttribute.
 * ObterEnumeradorPeloValor searches enum T, or the enum inside a nullable T, for the member whose
 * attribute value has the same text as the input. ObterValorDoEnumerador reads that attribute back
 * from a member. A third helper turns EnumeradorDeTipoDeOperacaoeSocial into an SByte indicator.
 */
using System;
using System.Linq;
using System.Reflection;

using Dominio.Base.Atributos;

namespace Dominio.Base.Extensoes
{
    public static class ExtensaoDeEnumerador
    {
        public static T ObterEnumeradorPeloValor<T>(this object valor)
        {
            // Null input gives default(T): null for a nullable enum and the zero value for a plain
            // enum.
            if (valor == null)
            {
                return default(T);
            }

            Type tipoEnum = null;

            // Unwraps Nullable<TEnum> so members are read from the enum itself. The boxed result
            // of Enum.Parse casts back to either T form.
            if (typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(Nullable<>) || Nullable.GetUnderlyingType(typeof(T)) != null)
            {
                tipoEnum = Nullable.GetUnderlyingType(typeof(T));
            }
            else
            {
                tipoEnum = typeof(T);
            }

            foreach (MemberInfo memInfo in tipoEnum.GetMembers())
            {
                var atributos = memInfo.GetCustomAttributes(typeof(ValorDoEnumeradorAttribute), true);
                var atributo = atributos.FirstOrDefault(x => x.GetType() == typeof(ValorDoEnumeradorAttribute));

                if (atributo != null)
                {
                    var valorDoEnumerador = (ValorDoEnumeradorAttribute)atributo;

                    // The values are compared as text, so an attribute value of 1 matches both 1
                    // and "1". The first match in GetMembers order wins.
                    if (valorDoEnumerador.Valor.ToString() == valor.ToString())
                    {
                        return (T)Enum.Parse(tipoEnum, memInfo.Name, true);
                    }
                }
            }

            // No match also gives default(T), which cannot be told apart from a member whose
            // numeric value is zero.
            return default(T);
        }
        public static object ObterValorDoEnumerador(this Enum value)
        {
            if (value == null)
            {
                return null;
            }

            // The member is found by case-insensitive name. A value that is not a single named
            // member finds none and returns null.
            MemberInfo memInfo = value.GetType().GetMembers().FirstOrDefault(x => x.Name.ToLower() == value.ToString().ToLower());

            if (memInfo == null)
            {
                return null;
            }

            var atributos = memInfo.GetCustomAttributes(typeof(ValorDoEnumeradorAttribute), true);
            var atributo = atributos.FirstOrDefault(x => x.GetType() == typeof(ValorDoEnumeradorAttribute));

            if (atributo == null)
            {
                return null;
            }

            return ((ValorDoEnumeradorAttribute)atributo).Valor;
        }
        public static SByte ObterIndicativoDeOriginalOuRetificacao(this TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial Valor)
        {
            // Original maps to 1 and every other operation type to 2.
            return (Valor == TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Original ? 1 : 2).ConverterParaSByte();
        }
    }
}
