/*
 * Declares no members. It closes the generic event service contract over IRepositorioDeFuncao and
 * the 2_2_02 function event types.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Funcoes.Versao_2_2_02.Entidades;
using Dominio.Funcoes.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Funcoes.Versao_2_2_02.Repositorios;

namespace Dominio.Funcoes.Versao_2_2_02.Servicos
{
    public interface IServicoDeFuncao : IServicoDeEvento<IRepositorioDeFuncao, EventoDeFuncao, EventoDoeSocialDeFuncao>
    {
    }
}
