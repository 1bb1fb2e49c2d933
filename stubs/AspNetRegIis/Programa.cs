// Stand-in for aspnet_regiis.exe, the .NET Framework's ASP.NET IIS registration tool, which Mono does not have
// (nor IIS, nor the key containers that its -pef/-pdf section encryption needs). The tools call it as
// FrameworkDotNet does (-i; -pef <section> "<dir>" [-prov <provider>]; -pdf <section> "<dir>") and never read
// its exit code: this one only writes the command it was given.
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
