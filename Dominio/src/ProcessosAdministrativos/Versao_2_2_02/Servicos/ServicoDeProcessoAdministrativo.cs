/*
 * Implements IServicoDeProcessoAdministrativo for version 2_2_02 by inheriting ServicoDeEvento
 * with the matching repository and event types.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.ProcessosAdministrativos.Versao_2_2_02.Entidades;
using Dominio.ProcessosAdministrativos.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.ProcessosAdministrativos.Versao_2_2_02.Repositorios;

namespace Dominio.ProcessosAdministrativos.Versao_2_2_02.Servicos
{
    public class ServicoDeProcessoAdministrativo
        : ServicoDeEvento<IRepositorioDeProcessoAdministrativo, EventoDeProcessoAdministrativo, EventoDoeSocialDeProcessoAdministrativo>
        , IServicoDeProcessoAdministrativo
    {
        /// <summary>
        /// Hands the repository to the base constructor unchanged; the class declares no other
        /// members.
        /// </summary>
        public ServicoDeProcessoAdministrativo(IRepositorioDeProcessoAdministrativo repositorio)
            : base(repositorio)
        {
        }
    }
}
