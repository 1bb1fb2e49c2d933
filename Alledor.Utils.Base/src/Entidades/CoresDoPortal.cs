/*
 * Serializable holder of the portal's primary colour, secondary colour and menu type, all as
 * strings.
 */
using System;

namespace Alledor.Utils.Base.Entidades
{
    [Serializable]
    public class CoresDoPortal
    {
        public string Primaria { get; set; }

        public string Secundaria { get; set; }

        public string TipoDoMenu { get; set; }
    }
}
