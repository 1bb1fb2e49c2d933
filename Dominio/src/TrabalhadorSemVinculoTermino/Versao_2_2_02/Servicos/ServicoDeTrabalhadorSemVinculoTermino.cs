/*
 * Concrete service for this event: all behaviour comes from ServicoDeEvento, closed over this
 * event's types and exposed as IServicoDeTrabalhadorSemVinculoTermino.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Entidades;
using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Repositorios;

namespace Dominio.TrabalhadorSemVinculoTermino.Versao_2_2_02.Servicos
{
    public class ServicoDeTrabalhadorSemVinculoTermino : ServicoDeEvento<IRepositorioDeTrabalhadorSemVinculoTermino, EventoDeTrabalhadorSemVinculoTermino, EventoDoeSocialDeTrabalhadorSemVinculoTermino>, IServicoDeTrabalhadorSemVinculoTermino
    {
        /// <summary>
        /// Passes the repository straight to the ServicoDeEvento constructor; this class adds no
        /// state.
        /// </summary>
        public ServicoDeTrabalhadorSemVinculoTermino(IRepositorioDeTrabalhadorSemVinculoTermino repositorio)
            : base(repositorio)
        {
        }
    }
}
