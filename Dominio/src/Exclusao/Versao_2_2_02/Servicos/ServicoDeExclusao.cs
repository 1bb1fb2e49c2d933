/*
 * Closes ServicoDeEvento over the Versao_2_2_02 exclusion repository, entity and XML types, adding
 * only a constructor.
 */
namespace Dominio.Exclusao.Versao_2_2_02.Servicos {
    using Entidades;
    using Base.Eventos.Servicos;
    using Repositorios;

    public class ServicoDeExclusao : ServicoDeEvento<IRepositorioDeExclusao, EventoDeExclusao, EntidadesDoeSocial.EventoDoeSocialDeExclusao>, IServicoDeExclusao {
        public ServicoDeExclusao(IRepositorioDeExclusao repositorio) : base(repositorio) {
        }
    }
}
