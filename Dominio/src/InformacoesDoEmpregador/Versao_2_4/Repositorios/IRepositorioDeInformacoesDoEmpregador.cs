/*
 * Declares the repository contract for employer-information events, pairing the version 2.4 domain
 * event with its eSocial XML counterpart.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.InformacoesDoEmpregador.Versao_2_4.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_4.EntidadesDoeSocial;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4.Repositorios
{
    public interface IRepositorioDeInformacoesDoEmpregador : IRepositorioDeEvento<EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>
    {
    }
}
