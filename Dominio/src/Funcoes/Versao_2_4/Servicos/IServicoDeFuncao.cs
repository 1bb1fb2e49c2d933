/*
 * Closes the generic event service contract over the 2.4 function repository, entity and eSocial
 * XML event.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Funcoes.Versao_2_4.Entidades;
using Dominio.Funcoes.Versao_2_4.EntidadesDoeSocial;
using Dominio.Funcoes.Versao_2_4.Repositorios;

namespace Dominio.Funcoes.Versao_2_4.Servicos
{
    public interface IServicoDeFuncao : IServicoDeEvento<IRepositorioDeFuncao, EventoDeFuncao, EventoDoeSocialDeFuncao>
    {
    }
}
