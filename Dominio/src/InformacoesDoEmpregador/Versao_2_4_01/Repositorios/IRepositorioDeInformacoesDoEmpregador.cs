/*
 * Binds the generic event repository contract to the employer-information types, pairing the
 * domain event with its eSocial XML event type.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.InformacoesDoEmpregador.Versao_2_4_01.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_4_01.EntidadesDoeSocial;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4_01.Repositorios
{
    public interface IRepositorioDeInformacoesDoEmpregador : IRepositorioDeEvento<EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>
    {
    }
}
