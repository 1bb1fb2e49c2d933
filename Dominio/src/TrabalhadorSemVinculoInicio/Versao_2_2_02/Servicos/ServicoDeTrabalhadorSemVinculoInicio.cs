/*
 * Ties the worker start repository, the domain entity and the XML event type into the generic
 * ServicoDeEvento base and adds no members of its own, so every operation comes from that base
 * using the given repository.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Entidades;
using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Repositorios;

namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Servicos
{
    public class ServicoDeTrabalhadorSemVinculoInicio : ServicoDeEvento<IRepositorioDeTrabalhadorSemVinculoInicio, EventoDeTrabalhadorSemVinculoInicio, EventoDoeSocialDeTrabalhadorSemVinculoInicio>, IServicoDeTrabalhadorSemVinculoInicio
    {
        public ServicoDeTrabalhadorSemVinculoInicio(IRepositorioDeTrabalhadorSemVinculoInicio repositorio)
            : base(repositorio)
        {
        }
    }
}
