/*
 * Service contract for the version 2_2_02 admission event, built only from the generic
 * IServicoDeEvento.
 */
using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Entidades;
using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Repositorios;
using Dominio.Base.Eventos.Servicos;

namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Servicos
{
    /// <summary>
    /// Type arguments in order: the admission repository contract, the domain entity, then the
    /// eSocial XML type.
    /// </summary>
    public interface IServicoDeAdmissaoIngressoDeTrabalhador : IServicoDeEvento<IRepositorioDeAdmissaoIngressoDeTrabalhador, EventoDeAdmissaoIngressoDeTrabalhador, EventoDoeSocialDeAdmissaoIngressoDeTrabalhador>
    {
    }
}
