/*
 * Closes IServicoDeEvento over IRepositorioDeInformacoesDoEmpregador and the Versao_2_2_02 event
 * types, which resolve through the usings to that namespace rather than Versao_2_3; adds no
 * members.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.InformacoesDoEmpregador.Versao_2_2_02.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.InformacoesDoEmpregador.Versao_2_2_02.Repositorios;

namespace Dominio.InformacoesDoEmpregador.Versao_2_2_02.Servicos
{
    public interface IServicoDeInformacoesDoEmpregador : IServicoDeEvento<IRepositorioDeInformacoesDoEmpregador, EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>
    {
    }
}
