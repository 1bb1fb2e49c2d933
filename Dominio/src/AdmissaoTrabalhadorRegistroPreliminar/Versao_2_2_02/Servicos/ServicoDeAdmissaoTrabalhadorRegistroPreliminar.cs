/*
 * Binds the generic event service to the preliminary-registration entity, its XML event type and
 * its repository, adding nothing. Every operation is the inherited repository pass-through.
 */
using Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Entidades;
using Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Repositorios;
using Dominio.Base.Eventos.Servicos;

namespace Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Servicos
{
    public class ServicoDeAdmissaoTrabalhadorRegistroPreliminar
        : ServicoDeEvento<IRepositorioDeAdmissaoTrabalhadorRegistroPreliminar, EventoDeAdmissaoTrabalhadorRegistroPreliminar, EventoDoeSocialDeAdmissaoTrabalhadorRegistroPreliminar>, IServicoDeAdmissaoTrabalhadorRegistroPreliminar
    {
        /// <summary>
        /// Hands the repository to the base constructor, which stores it for all three inherited
        /// calls.
        /// </summary>
        public ServicoDeAdmissaoTrabalhadorRegistroPreliminar(IRepositorioDeAdmissaoTrabalhadorRegistroPreliminar repositorio)
            : base(repositorio)
        { }
    }
}
