/*
 * Reflection helpers that read custom attributes from a type or from one enum member.
 * ObterDescricao builds on the enum overload to return a member's DescriptionAttribute text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Dominio.Base.Extensoes
{
    public static class ExtensaoDeAtributos
    {
        public static List<T> ObterAtributo<T>(this Type tipo) where T : Attribute
        {
            // The true argument includes attributes inherited from base classes, and no match
            // gives an empty list.
            object[] atributos = tipo.GetCustomAttributes(typeof(T), true);
            return atributos.Select(r => r as T).ToList();
        }
        public static List<T> ObterAtributo<T>(this Enum valorDoEnum) where T : Attribute
        {
            Type tipo = valorDoEnum.GetType();
            System.Reflection.MemberInfo[] memInfo = tipo.GetMember(valorDoEnum.ToString());
            // A value that is not a single named member, such as a combined flags value, gives an
            // empty memInfo, and indexing it throws IndexOutOfRangeException.
            object[] atributos = memInfo[0].GetCustomAttributes(typeof(T), false);
            // Returns null rather than an empty list, which ObterDescricao absorbs with ?.
            if (atributos.Length <= 0)
                return null;

            return atributos.Select(s => s as T).ToList();
        }
        public static string ObterDescricao(this Enum Valor)
        {
            var Atributo = ExtensaoDeAtributos.ObterAtributo<DescriptionAttribute>(Valor)?.FirstOrDefault();
            // Falls back to the member name when there is no DescriptionAttribute.
            return Atributo != null ? Atributo.Description : Valor.ToString();
        }
    }
}
