/*
 * Launches SRHeSocial.exe from the application's base directory with the given arguments,
 * returning true once it starts and wrapping any failure in a general exception.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Alledor.SRHeSocial
{
    public static class Inicializador
    {
        public static bool Iniciar(string parametros)
        {
            try
            {
                // Localização relativa
                string executavel = string.Format("{0}{1}",AppDomain.CurrentDomain.BaseDirectory,@"SRHeSocial.exe");
                // Checking first gives a message naming the full path instead of a Process.Start
                // error.
                if (!File.Exists(executavel))
                {
                    throw new FileNotFoundException(string.Format("Arquivo {0} não foi encontrado.",executavel),executavel);
                }

                ProcessStartInfo start = new ProcessStartInfo
                                             {
                                                 FileName = executavel,
                                                 WindowStyle = ProcessWindowStyle.Normal,
                                                 Arguments = parametros
                                             };

                // The method neither keeps the process nor waits for it.
                Process.Start(start);
                return true;
            }
            catch (Exception erro)
            {
                // A missing executable also lands here, so callers find it only as InnerException.
                throw new Exception("Erro ao iniciar o Serviço do SRHeSocial.",erro);
            }
        }
    }
}
