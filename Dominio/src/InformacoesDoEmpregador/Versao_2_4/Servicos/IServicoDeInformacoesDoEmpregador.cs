/*
 * Fixes the generic event-service contract to the version 2.4 employer-information repository,
 * domain event and eSocial XML event types, and adds no members of its own.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.InformacoesDoEmpregador.Versao_2_4.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_4.EntidadesDoeSocial;
using Dominio.InformacoesDoEmpregador.Versao_2_4.Repositorios;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4.Servicos
{
    public interface IServicoDeInformacoesDoEmpregador : IServicoDeEvento<IRepositorioDeInformacoesDoEmpregador, EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>
    {
    }
}
