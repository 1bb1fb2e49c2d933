/*
 * Stands in for OsInfo.Extensions of the OsInfo library: comparisons of a System.OperatingSystem
 * with the Windows versions of OsVersion, and its service pack number. Only the members the tools
 * call. Each OsVersion stands for its Windows kernel version (6.1, 6.2, 6.3, 10.0). On Windows the
 * system's own version is compared; on any other platform (Mono on Linux here) the host counts as
 * the newest Windows listed in OsVersion, Windows 10.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OsInfo.Extensions
{
    public static class OperatingSystemExtensions
    {
        private static readonly Dictionary<OsVersion, Version> Versoes = new Dictionary<OsVersion, Version>
        {
            { OsVersion.WindowsSeven, new Version(6, 1) },
            { OsVersion.WindowsServer2008R2, new Version(6, 1) },
            { OsVersion.WindowsEight, new Version(6, 2) },
            { OsVersion.WindowsServer2012, new Version(6, 2) },
            { OsVersion.WindowsServer2012R2, new Version(6, 3) },
            { OsVersion.WINDOWS_PROFESSIONAL_SEVEN, new Version(6, 1) },
            { OsVersion.WINDOWS_PROFESSIONAL_TEN, new Version(10, 0) }
        };

        private static Version Versao(OperatingSystem sistema)
        {
            if (sistema.Platform == PlatformID.Win32NT)
                return new Version(sistema.Version.Major, sistema.Version.Minor);
            return Versoes.Values.Max();
        }

        public static bool IsEqualTo(this OperatingSystem sistema, OsVersion versao)
        {
            return Versao(sistema) == Versoes[versao];
        }

        public static bool IsGreaterThan(this OperatingSystem sistema, OsVersion versao)
        {
            return Versao(sistema) > Versoes[versao];
        }

        public static bool IsGreaterThanOrEqualTo(this OperatingSystem sistema, OsVersion versao)
        {
            return Versao(sistema) >= Versoes[versao];
        }

        /// <summary>
        /// The number in the system's service pack text ("Service Pack 1" gives 1); none gives 0.
        /// </summary>
        public static int GetServicePackVersion(this OperatingSystem sistema)
        {
            var digitos = new string((sistema.ServicePack ?? string.Empty).Where(char.IsDigit).ToArray());
            return digitos.Length > 0 ? int.Parse(digitos) : 0;
        }
    }
}
