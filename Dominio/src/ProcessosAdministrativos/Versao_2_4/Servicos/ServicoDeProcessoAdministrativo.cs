/*
 * Concrete administrative-process service whose behaviour all comes from the generic event service
 * base, built around the repository passed in.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.ProcessosAdministrativos.Versao_2_4.Entidades;
using Dominio.ProcessosAdministrativos.Versao_2_4.EntidadesDoeSocial;
using Dominio.ProcessosAdministrativos.Versao_2_4.Repositorios;

namespace Dominio.ProcessosAdministrativos.Versao_2_4.Servicos
{
    public class ServicoDeProcessoAdministrativo
        : ServicoDeEvento<IRepositorioDeProcessoAdministrativo, EventoDeProcessoAdministrativo, EventoDoeSocialDeProcessoAdministrativo>
        , IServicoDeProcessoAdministrativo
    {
        /// <summary>
        /// The repository goes to the base constructor unchanged; this class keeps no state of its
        /// own.
        /// </summary>
        public ServicoDeProcessoAdministrativo(IRepositorioDeProcessoAdministrativo repositorio)
            : base(repositorio)
        {
        }
    }
}
