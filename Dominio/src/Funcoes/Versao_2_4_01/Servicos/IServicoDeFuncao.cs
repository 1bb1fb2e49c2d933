/*
 * Closes the generic event service contract over the 2.4.01 function repository, entity and
 * eSocial XML event.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Funcoes.Versao_2_4_01.Entidades;
using Dominio.Funcoes.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.Funcoes.Versao_2_4_01.Repositorios;

namespace Dominio.Funcoes.Versao_2_4_01.Servicos
{
    public interface IServicoDeFuncao : IServicoDeEvento<IRepositorioDeFuncao, EventoDeFuncao, EventoDoeSocialDeFuncao>
    {
    }
}
