/*
 * Service contract for establishment events that closes the generic event service over this
 * layout's repository, domain event and eSocial XML event, with no extra members.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Estabelecimentos.Versao_2_2_02.Entidades;
using Dominio.Estabelecimentos.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Estabelecimentos.Versao_2_2_02.Repositorios;

namespace Dominio.Estabelecimentos.Versao_2_2_02.Servicos
{
    public interface IServicoDeEstabelecimento : IServicoDeEvento<IRepositorioDeEstabelecimento, EventoDeEstabelecimento, EventoDoeSocialDeEstabelecimento>
    {
    }
}
