/*
 * Closes IRepositorioDeEvento over the Versao_2_2_02 entity types, not the Versao_2_3 classes
 * sharing their names; declares no members.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.InformacoesDoEmpregador.Versao_2_2_02.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.InformacoesDoEmpregador.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeInformacoesDoEmpregador : IRepositorioDeEvento<EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>
    {
    }
}
