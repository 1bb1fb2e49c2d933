/*
 * Concrete service for server remuneration events; every behaviour comes from the generic
 * ServicoDeEvento base, which is closed over the same three types as the interface.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.RemuneracaoDeServidor.Versao_2_2_02.Entidades;
using Dominio.RemuneracaoDeServidor.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.RemuneracaoDeServidor.Versao_2_2_02.Repositorios;

namespace Dominio.RemuneracaoDeServidor.Versao_2_2_02.Servicos
{
    public class ServicoDeRemuneracaoDeServidor : ServicoDeEvento<IRepositorioDeRemuneracaoDeServidor, EventoDeRemuneracaoDeServidor, EventoDoeSocialDeRemuneracaoDeServidor>, IServicoDeRemuneracaoDeServidor
    {
        /// <summary>
        /// Hands the injected repository straight to the base class; this class keeps no state of
        /// its own.
        /// </summary>
        public ServicoDeRemuneracaoDeServidor(IRepositorioDeRemuneracaoDeServidor repositorio)
            : base(repositorio)
        {
        }
    }
}
