/*
 * Opens the machine registry hive in the view that matches the operating system. As a result, a
 * 32-bit process on 64-bit Windows reads the 64-bit keys rather than the redirected ones.
 */
using System;

using Microsoft.Win32;

namespace Alledor.Utils.Base.Utils
{
    public static class RegEdit
    {
        public static RegistryKey AbrirChaveEmLocalMachine()
        {
            if (Environment.Is64BitOperatingSystem)
            {
                return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            }
            return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
        }
    }
}
