/*
 * Small conversion and formatting extensions: text or numbers to SByte, text to an enum by name,
 * and dates or hours to fixed text forms. The nullable overloads return null when there is no
 * value.
 */
using System;
using System.Linq;

namespace Dominio.Base.Extensoes
{
    public static class ExtensaoDeConversao
    {
        public static SByte ConverterParaSByte(this string Valor)
        {
            // A null string gives 0, values outside -128..127 throw OverflowException, and
            // non-numeric text throws FormatException.
            return Convert.ToSByte(Valor);
        }
        public static SByte ConverterParaSByte(this int Valor)
        {
            return Convert.ToSByte(Valor);
        }
        public static SByte ConverterParaSByte(this int? Valor)
        {
            // A null value throws InvalidOperationException from Value.
            return Valor.Value.ConverterParaSByte();
        }
        public static T ConverterParaEnumerador<T>(this string Valor)
        {
            // Matching ignores case, and Enum.Parse also accepts numeric text and comma-separated
            // member names.
            return (T)Enum.Parse(typeof(T), Valor, true);
        }
        public static string FormatoAnoMes(this DateTime? Data)
        {
            if (Data.HasValue)
                return Data.Value.FormatoAnoMes();
            else
                return null;
        }
        public static string FormatoAnoMes(this DateTime Data)
        {
            return Data.ToString("yyyy-MM");
        }
        public static string FormatoHoraMinuto(this int Hora)
        {
            var HoraEmString = Hora.ToString();
            // Left-pads with zeros to four characters, so 930 gives "0930" and 5 gives "0005".
            // With five or more digits the repeat count goes negative, and Enumerable.Repeat
            // throws ArgumentOutOfRangeException.
            return string.Concat(Enumerable.Repeat("0", (4 - HoraEmString.Length))) + HoraEmString;
        }
        public static string FormatoHoraMinuto(this int? Hora)
        {
            if (Hora.HasValue)
                return Hora.Value.FormatoHoraMinuto();
            else
                return null;
        }
        public static string ConverterParaString(this int? Valor)
        {
            if (Valor.HasValue)
                return Valor.ToString();
            else
                return null;
        }
    }
}
