/*
 * Sets up the container, then resolves the application service and starts it before waiting for a
 * keypress.
 */
using Inicializador;
using ServicoDeAplicacao;
using StructureMap;

namespace Testes
{
    class Program
    {
        static void Main(string[] args)
        {
            // Runs first so the container can resolve IServicoDaAplicacao on the next line.
            Configuracao.Configure();
            ObjectFactory.GetInstance<IServicoDaAplicacao>().Iniciar();
            System.Console.ReadKey();
        }
    }
}
