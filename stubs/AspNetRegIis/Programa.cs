// Stand-in for aspnet_regiis.exe, the .NET Framework's ASP.NET IIS registration tool, which Mono does not have
// (nor IIS, nor the key containers that its -pef/-pdf section encryption needs). The tools call it as
// FrameworkDotNet does (-i; -pef <section> "<dir>" [-prov <provider>]; -pdf <section> "<dir>") and take an
// exit code other than 0 as a failure: this one only writes the command it was given, and ends with 0.
// Install: copy bin/Debug/net48/aspnet_regiis.exe into the folder that DirDefaultFramework32/64 name.
using System;

namespace AspNetRegIis
{
    public static class Programa
    {
        public static void Main(string[] args)
        {
            Console.WriteLine("aspnet_regiis " + string.Join(" ", args));
        }
    }
}
