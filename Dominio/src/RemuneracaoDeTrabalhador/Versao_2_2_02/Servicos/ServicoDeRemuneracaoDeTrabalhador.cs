/*
 * Provides the concrete remuneration service, inheriting all behaviour from the generic event
 * service and adding no members of its own.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Entidades;
using Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Repositorios;

namespace Dominio.RemuneracaoDeTrabalhador.Versao_2_2_02.Servicos
{
    public class ServicoDeRemuneracaoDeTrabalhador : ServicoDeEvento<IRepositorioDeRemuneracaoDeTrabalhador, EventoDeRemuneracaoDeTrabalhador, EventoDoeSocialDeRemuneracaoDeTrabalhador>, IServicoDeRemuneracaoDeTrabalhador
    {
        /// <summary>
        /// The repository goes straight to the base constructor, and this class keeps no field of
        /// its own.
        /// </summary>
        public ServicoDeRemuneracaoDeTrabalhador(IRepositorioDeRemuneracaoDeTrabalhador repositorio)
            : base(repositorio)
        {
        }
    }
}
