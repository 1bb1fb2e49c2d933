/*
 * Declares the employer-information service contract by closing the generic event service over
 * this repository interface, domain event and eSocial event type, adding nothing.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.InformacoesDoEmpregador.Versao_2_3.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_3.EntidadesDoeSocial;
using Dominio.InformacoesDoEmpregador.Versao_2_3.Repositorios;

namespace Dominio.InformacoesDoEmpregador.Versao_2_3.Servicos
{
    public interface IServicoDeInformacoesDoEmpregador : IServicoDeEvento<IRepositorioDeInformacoesDoEmpregador, EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>
    {
    }
}
