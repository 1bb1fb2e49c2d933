/*
 * Concrete establishment event service; all behaviour comes from ServicoDeEvento, specialized with
 * this version's types.
 */
namespace Dominio.Estabelecimentos.Versao_2_4.Servicos {
    using Base.Eventos.Servicos;
    using Dominio.Estabelecimentos.Versao_2_4.Repositorios;

    public class ServicoDeEstabelecimento : ServicoDeEvento<IRepositorioDeEstabelecimento, Entidades.EventoDeEstabelecimento, EntidadesDoeSocial.EventoDoeSocialDeEstabelecimento>, IServicoDeEstabelecimento
    {
        /// <summary>
        /// The repository goes straight to the base constructor; no extra state.
        /// </summary>
        public ServicoDeEstabelecimento(IRepositorioDeEstabelecimento repositorio) : base(repositorio)
        {
        }
    }
}
