/*
 * Attaches a value of any type to an enum field. AllowMultiple lets one field carry several such
 * values.
 */
using System;
namespace Dominio.Base.Atributos
{
    [AttributeUsage(AttributeTargets.Field,
        Inherited = false, AllowMultiple = true)]
    public sealed class ValorDoEnumeradorAttribute : Attribute
    {
        public ValorDoEnumeradorAttribute(object valor)
        {
            Valor = valor;
        }

        public object Valor { get; set; }
    }
}
