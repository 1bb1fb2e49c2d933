/*
 * Declares no members. It closes the generic event service contract over
 * IRepositorioDeEstabelecimento, EventoDeEstabelecimento and EventoDoeSocialDeEstabelecimento, so
 * implementers get only inherited operations.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Estabelecimentos.Versao_2_4_01.Entidades;
using Dominio.Estabelecimentos.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.Estabelecimentos.Versao_2_4_01.Repositorios;

namespace Dominio.Estabelecimentos.Versao_2_4_01.Servicos
{
    public interface IServicoDeEstabelecimento : IServicoDeEvento<IRepositorioDeEstabelecimento, EventoDeEstabelecimento, EventoDoeSocialDeEstabelecimento>
    {
    }
}
