/*
 * Binds the desligamento repository, domain entity and eSocial entity types to the generic
 * ServicoDeEvento and adds no members; the constructor only forwards the repository to the base.
 */
using Dominio.Base.Eventos.Entidades;
using Dominio.Base.Eventos.Servicos;
using Dominio.Desligamento.Versao_2_2_02.Entidades;
using Dominio.Desligamento.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Desligamento.Versao_2_2_02.Repositorios;

namespace Dominio.Desligamento.Versao_2_2_02.Servicos
{
    public class ServicoDeDesligamento
        : ServicoDeEvento<IRepositorioDeDesligamento, EventoDeDesligamento, EventoDoeSocialDeDesligamento>
        , IServicoDeDesligamento
    {
        public ServicoDeDesligamento(IRepositorioDeDesligamento repositorio) : base(repositorio) { }
    }
}
