/*
 * Binds the generic event repository contract to the employer-information domain event and its
 * eSocial XML event type, adding no members.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.InformacoesDoEmpregador.Versao_2_3.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_3.EntidadesDoeSocial;

namespace Dominio.InformacoesDoEmpregador.Versao_2_3.Repositorios
{
    public interface IRepositorioDeInformacoesDoEmpregador : IRepositorioDeEvento<EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>
    {
    }
}
