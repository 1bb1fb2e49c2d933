/*
 * Concrete schedule service for this version, with all behaviour inherited from the generic event
 * service base closed over these repository and event types.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Horarios.Versao_2_2_02.Entidades;
using Dominio.Horarios.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Horarios.Versao_2_2_02.Repositorios;

namespace Dominio.Horarios.Versao_2_2_02.Servicos
{
    public class ServicoDeHorario
        : ServicoDeEvento<IRepositorioDeHorario, EventoDeHorario, EventoDoeSocialDeHorario>
        , IServicoDeHorario
    {
        /// <summary>
        /// The repository goes unchanged to the base constructor, and nothing is stored here.
        /// </summary>
        public ServicoDeHorario(IRepositorioDeHorario repositorio)
            : base(repositorio)
        {
        }
    }
}
