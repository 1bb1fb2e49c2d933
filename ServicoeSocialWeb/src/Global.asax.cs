/*
 * Hooks the web application's lifecycle: startup runs Configuracao.Configure, then starts the
 * application service resolved through StructureMap's ObjectFactory; shutdown stops that service
 * between two log messages.
 */
using System;
using System.Web;
using System.Web.Routing;
using Dominio.Base.Logs;
using Inicializador;
using ServicoDeAplicacao;
using StructureMap;

namespace ServicoeSocialWeb
{
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            Configuracao.Configure();
            ObjectFactory.GetInstance<IServicoDaAplicacao>().Iniciar();
        }

        protected void Application_End(object sender, EventArgs e)
        {
            // The closing message is written only if Parar returns without throwing.
            ObjectFactory.GetInstance<IAgenteDeLog>().Escrever("Encerrando aplicação.");
            ObjectFactory.GetInstance<IServicoDaAplicacao>().Parar();
            ObjectFactory.GetInstance<IAgenteDeLog>().Escrever("Aplicação encerrada.");
        }
    }
}
