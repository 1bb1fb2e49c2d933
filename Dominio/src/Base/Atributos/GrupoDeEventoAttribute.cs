/*
 * Attribute for single enum fields that tags each with an EnumeradorDeGrupoDeEventos value. Only
 * one tag is allowed per field, and it is not inherited.
 */
using Dominio.Base.TiposComplexos;
using System;

namespace Dominio.Base.Atributos
{
    /// <summary>
    ///  Marca o enumerador referente ao Campo Grupo do evento eSocial
    /// </summary>
    [AttributeUsage(AttributeTargets.Field,
        Inherited = false, AllowMultiple = false)]
    public sealed class GrupoDeEventoAttribute : Attribute
    {
        public EnumeradorDeGrupoDeEventos Grupo { get; set; }

        public GrupoDeEventoAttribute(EnumeradorDeGrupoDeEventos grupo)
        {
            Grupo = grupo;
        }
    }
}
