/*
 * Version 2.4 rubric service whose behaviour all comes from the generic event service base.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Rubricas.Versao_2_4.Entidades;
using Dominio.Rubricas.Versao_2_4.EntidadesDoeSocial;
using Dominio.Rubricas.Versao_2_4.Repositorios;

namespace Dominio.Rubricas.Versao_2_4.Servicos
{
    public class ServicoDeRubrica : ServicoDeEvento<IRepositorioDeRubrica, EventoDeRubrica, EventoDoeSocialDeRubrica>, IServicoDeRubrica
    {
        /// <summary>
        /// Passes the injected repository straight to the base constructor.
        /// </summary>
        public ServicoDeRubrica(IRepositorioDeRubrica repositorio) : base(repositorio)
        {

        }
    }
}
