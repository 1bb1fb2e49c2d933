/*
 * Declares no members. It closes the generic event service contract over IRepositorioDeExclusao,
 * EventoDeExclusao and EventoDoeSocialDeExclusao.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Exclusao.Versao_2_2_02.Entidades;
using Dominio.Exclusao.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Exclusao.Versao_2_2_02.Repositorios;

namespace Dominio.Exclusao.Versao_2_2_02.Servicos
{
    public interface IServicoDeExclusao : IServicoDeEvento<IRepositorioDeExclusao, EventoDeExclusao, EventoDoeSocialDeExclusao>
    {
    }
}
