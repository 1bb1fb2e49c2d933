/*
 * Declares the employer-information service contract by closing the generic event service over its
 * repository interface, domain event type and eSocial XML event type, adding no members.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.InformacoesDoEmpregador.Versao_2_4_01.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.InformacoesDoEmpregador.Versao_2_4_01.Repositorios;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4_01.Servicos
{
    public interface IServicoDeInformacoesDoEmpregador : IServicoDeEvento<IRepositorioDeInformacoesDoEmpregador, EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>
    {
    }
}
