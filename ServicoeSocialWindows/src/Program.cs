/*
 * Starts the process as a Windows service. An unhandled-exception handler is attached first, so
 * failures anywhere in the process reach the log, and then the service instance is handed to the
 * service control manager.
 */
using System;
using System.ServiceProcess;

namespace ServicoeSocialWindows
{
    static class Program
    {
        static void Main()
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // Coloca mais de um serviço dentro do array no parâmetro do Run.
            var servicesToRun = new ServiceBase[] 
            { 
                new ServicoeSocialWindows()
            };

            // Blocks until the service control manager stops the service.
            ServiceBase.Run(servicesToRun);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e != null && e.ExceptionObject != null)
            {
                StructureMap.ObjectFactory.GetInstance<Dominio.Base.Logs.IAgenteDeLog>().EscreverComExcecao("Exceção não tratada.", (Exception)e.ExceptionObject);
            }
        }
    }
}
