/*
 * Holds schema names for validating a class's XML. Subclasses inherit it, one class may carry
 * several, and with no arguments Schemas is an empty array.
 */
using System;

namespace Dominio.Base.Atributos
{
    /// <summary>
    ///  Marca a lista de schemas do xml a serem validados
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
        Inherited = true, AllowMultiple = true)]
    public sealed class ValidacaoXmlAttribute : Attribute
    {
        public string[] Schemas { get; set; }

        public ValidacaoXmlAttribute(params string[] schemas)
        {
            Schemas = schemas;
        }
    }
}
