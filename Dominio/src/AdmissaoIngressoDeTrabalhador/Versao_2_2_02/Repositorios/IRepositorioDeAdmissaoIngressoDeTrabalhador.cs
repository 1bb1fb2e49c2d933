/*
 * Repository contract for the version 2_2_02 admission event, with no members of its own.
 */
using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Entidades;
using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Base.Eventos.Repositorios;

namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Repositorios
{
    /// <summary>
    /// Pairs the domain entity with its eSocial XML root type in IRepositorioDeEvento.
    /// </summary>
    public interface IRepositorioDeAdmissaoIngressoDeTrabalhador : IRepositorioDeEvento<EventoDeAdmissaoIngressoDeTrabalhador, EventoDoeSocialDeAdmissaoIngressoDeTrabalhador>
    {
    }
}
