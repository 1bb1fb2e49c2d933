/*
 * Repository contract for the AfastamentoTemporario event, only closing IRepositorioDeEvento over
 * its two types.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.AfastamentoTemporario.Versao_2_2_02.Entidades;
using Dominio.AfastamentoTemporario.Versao_2_2_02.EntidadesDoeSocial;

namespace Dominio.AfastamentoTemporario.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeAfastamentoTemporario : IRepositorioDeEvento<EventoDeAfastamentoTemporario, EventoDoeSocialDeAfastamentoTemporario>
    {
    }
}
