/*
 * LINQ operators the tools use that .NET Framework 4.8 lacks.
 */
using System;
using System.Collections.Generic;

namespace Alledor.Utils.Base.Utils
{
    public static class Enumeraveis
    {
        /// <summary>
        /// Keeps the first item for each key, in the source order.
        /// </summary>
        public static IEnumerable<T> DistinctBy<T, TChave>(this IEnumerable<T> itens, Func<T, TChave> chave)
        {
            var vistas = new HashSet<TChave>();
            foreach (var item in itens)
                if (vistas.Add(chave(item)))
                    yield return item;
        }
    }
}
