/*
 * Binds the generic event service to the admission entity, its XML event type and
 * IRepositorioDeAdmissaoIngressoDeTrabalhador. Fetch by id, edit and mapping all come unchanged
 * from the base class, and the constructor only hands the repository on.
 */
using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Entidades;
using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Repositorios;
using Dominio.Base.Eventos.Servicos;

namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Servicos
{
    public class ServicoDeAdmissaoIngressoDeTrabalhador
        : ServicoDeEvento<IRepositorioDeAdmissaoIngressoDeTrabalhador, EventoDeAdmissaoIngressoDeTrabalhador, EventoDoeSocialDeAdmissaoIngressoDeTrabalhador>, IServicoDeAdmissaoIngressoDeTrabalhador
    {
        public ServicoDeAdmissaoIngressoDeTrabalhador(IRepositorioDeAdmissaoIngressoDeTrabalhador repositorio)
            : base(repositorio)
        { }
    }
}
