/*
 * Wires public-career events into the generic event service by supplying the career repository
 * interface, the domain event type and the eSocial XML event type; the class adds no logic of its
 * own.
 */
using Dominio.Base.Eventos.Servicos;

using Dominio.CarreirasPublicas.Versao_2_4.Entidades;
using Dominio.CarreirasPublicas.Versao_2_4.EntidadesDoeSocial;
using Dominio.CarreirasPublicas.Versao_2_4.Repositorios;

namespace Dominio.CarreirasPublicas.Versao_2_4.Servicos
{
    public class ServicoDeCarreiraPublica : ServicoDeEvento<IRepositorioDeCarreiraPublica, EventoDeCarreiraPublica, EventoDoeSocialDeCarreiraPublica>, IServicoDeCarreiraPublica
    {
        
        /// <summary>
        /// The repository is handed unchanged to the base constructor.
        /// </summary>
        public ServicoDeCarreiraPublica(IRepositorioDeCarreiraPublica repositorio) : base(repositorio)
        {

        }
    }
}
