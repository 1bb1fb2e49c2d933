/*
 * Binds the generic ServicoDeEvento to the cargo types and exposes it as IServicoDeCargo, so all
 * of its behaviour comes from the base class.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Cargos.Versao_2_4_01.Entidades;
using Dominio.Cargos.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.Cargos.Versao_2_4_01.Repositorios;

namespace Dominio.Cargos.Versao_2_4_01.Servicos
{
    public class ServicoDeCargo
        : ServicoDeEvento<IRepositorioDeCargo, EventoDeCargo, EventoDoeSocialDeCargo>
        , IServicoDeCargo
    {
        /// <summary>
        /// The repository goes to the base constructor as it is, and this class keeps no field of
        /// its own.
        /// </summary>
        public ServicoDeCargo(IRepositorioDeCargo repositorio)
            : base(repositorio)
        {
        }
    }
}
