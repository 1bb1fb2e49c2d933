/*
 * Cargo service whose behaviour comes wholly from the generic event service base, closed over
 * these cargo types.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Cargos.Versao_2_2_02.Entidades;
using Dominio.Cargos.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Cargos.Versao_2_2_02.Repositorios;

namespace Dominio.Cargos.Versao_2_2_02.Servicos
{
    public class ServicoDeCargo
        : ServicoDeEvento<IRepositorioDeCargo, EventoDeCargo, EventoDoeSocialDeCargo>
        , IServicoDeCargo
    {
        /// <summary>
        /// The repository is passed unchanged to the base constructor.
        /// </summary>
        public ServicoDeCargo(IRepositorioDeCargo repositorio)
            : base(repositorio)
        {
        }
    }
}
