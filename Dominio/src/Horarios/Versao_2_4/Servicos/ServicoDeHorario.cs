/*
 * Concrete 2.4 schedule service, with all behaviour inherited from the generic event service base
 * closed over this version's types.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Horarios.Versao_2_4.Entidades;
using Dominio.Horarios.Versao_2_4.EntidadesDoeSocial;
using Dominio.Horarios.Versao_2_4.Repositorios;

namespace Dominio.Horarios.Versao_2_4.Servicos
{
    public class ServicoDeHorario
        : ServicoDeEvento<IRepositorioDeHorario, EventoDeHorario, EventoDoeSocialDeHorario>
        , IServicoDeHorario
    {
        /// <summary>
        /// The repository passes unchanged to the base constructor, and nothing is kept here.
        /// </summary>
        public ServicoDeHorario(IRepositorioDeHorario repositorio)
            : base(repositorio)
        {
        }
    }
}
