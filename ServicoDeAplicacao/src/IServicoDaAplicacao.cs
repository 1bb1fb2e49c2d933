/*
 * Declares the start and stop contract that the application service implements.
 */
namespace ServicoDeAplicacao
{
    public interface IServicoDaAplicacao
    {
        void Iniciar();
        void Parar();
    }
}
