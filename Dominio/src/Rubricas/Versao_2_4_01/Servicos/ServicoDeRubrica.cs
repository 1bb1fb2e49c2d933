/*
 * Version 2.4.01 rubric service; every operation comes from the generic event service base.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Rubricas.Versao_2_4_01.Entidades;
using Dominio.Rubricas.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.Rubricas.Versao_2_4_01.Repositorios;

namespace Dominio.Rubricas.Versao_2_4_01.Servicos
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
