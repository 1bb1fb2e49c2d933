/*
 * Reads a DataRow column as T. A NULL column gives default(T) (null, 0 or DateTime.MinValue), and
 * a nullable T is converted to its underlying type. Any other T goes through Convert.ChangeType,
 * so a decimal 2 read as int gives 2.
 */
using System;
using System.Data;

namespace Dados.Base.Extensoes
{
    public static class ExtensaoDataRow
    {
        public static T Campo<T>(this DataRow value, string nomeDoCampo)
        {
            if (value[nomeDoCampo] == Convert.DBNull)
            {
                return default(T);
            }

            Type underlyingType = Nullable.GetUnderlyingType(typeof(T));

            if (underlyingType != null)
            {
                if (value[nomeDoCampo] != null)
                {
                    return (T)Convert.ChangeType(value[nomeDoCampo], underlyingType);
                }
                else
                {
                    return default(T);
                }
            }

            return (T)Convert.ChangeType(value[nomeDoCampo], typeof(T));
        }
    }
}
