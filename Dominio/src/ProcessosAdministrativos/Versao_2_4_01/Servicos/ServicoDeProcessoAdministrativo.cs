/*
 * Concrete administrative-process event service whose behaviour is entirely inherited from
 * ServicoDeEvento; it also implements the specific interface so callers can depend on that
 * contract.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.ProcessosAdministrativos.Versao_2_4_01.Entidades;
using Dominio.ProcessosAdministrativos.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.ProcessosAdministrativos.Versao_2_4_01.Repositorios;

namespace Dominio.ProcessosAdministrativos.Versao_2_4_01.Servicos
{
    public class ServicoDeProcessoAdministrativo
        : ServicoDeEvento<IRepositorioDeProcessoAdministrativo, EventoDeProcessoAdministrativo, EventoDoeSocialDeProcessoAdministrativo>
        , IServicoDeProcessoAdministrativo
    {
        /// <summary>
        /// Passes the repository straight to the base constructor and keeps no other state here.
        /// </summary>
        public ServicoDeProcessoAdministrativo(IRepositorioDeProcessoAdministrativo repositorio)
            : base(repositorio)
        {
        }
    }
}
