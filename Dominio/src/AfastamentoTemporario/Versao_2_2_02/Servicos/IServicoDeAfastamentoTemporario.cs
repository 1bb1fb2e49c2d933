/*
 * Service contract for the AfastamentoTemporario event, adding no members to IServicoDeEvento.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.AfastamentoTemporario.Versao_2_2_02.Entidades;
using Dominio.AfastamentoTemporario.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.AfastamentoTemporario.Versao_2_2_02.Repositorios;

namespace Dominio.AfastamentoTemporario.Versao_2_2_02.Servicos
{
    /// <summary>
    /// Arguments: the event's repository contract, its entity and its eSocial XML type.
    /// </summary>
    public interface IServicoDeAfastamentoTemporario : IServicoDeEvento<IRepositorioDeAfastamentoTemporario, EventoDeAfastamentoTemporario, EventoDoeSocialDeAfastamentoTemporario>
    {
    }
}
