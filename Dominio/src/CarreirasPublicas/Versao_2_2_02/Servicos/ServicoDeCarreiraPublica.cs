/*
 * Binds the generic ServicoDeEvento to the CarreiraPublica types of this version and exposes it as
 * IServicoDeCarreiraPublica, so every operation comes from the base class.
 */
using Dominio.Base.Eventos.Servicos;

using Dominio.CarreirasPublicas.Versao_2_2_02.Entidades;
using Dominio.CarreirasPublicas.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.CarreirasPublicas.Versao_2_2_02.Repositorios;

namespace Dominio.CarreirasPublicas.Versao_2_2_02.Servicos
{
    public class ServicoDeCarreiraPublica : ServicoDeEvento<IRepositorioDeCarreiraPublica, EventoDeCarreiraPublica, EventoDoeSocialDeCarreiraPublica>, IServicoDeCarreiraPublica
    {
        
        /// <summary>
        /// The repository is handed straight to the base constructor, and the body is empty.
        /// </summary>
        public ServicoDeCarreiraPublica(IRepositorioDeCarreiraPublica repositorio) : base(repositorio)
        {

        }
    }
}
