/*
 * Concrete service for the AfastamentoTemporario event; all behaviour comes from ServicoDeEvento.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.AfastamentoTemporario.Versao_2_2_02.Entidades;
using Dominio.AfastamentoTemporario.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.AfastamentoTemporario.Versao_2_2_02.Repositorios;

namespace Dominio.AfastamentoTemporario.Versao_2_2_02.Servicos
{
    /// <summary>
    /// Also implements IServicoDeAfastamentoTemporario so it can be resolved through that contract.
    /// </summary>
    public class ServicoDeAfastamentoTemporario : ServicoDeEvento<IRepositorioDeAfastamentoTemporario, EventoDeAfastamentoTemporario, EventoDoeSocialDeAfastamentoTemporario>, IServicoDeAfastamentoTemporario
    {
        /// <summary>
        /// Hands the repository unchanged to the base constructor and keeps no state itself.
        /// </summary>
        public ServicoDeAfastamentoTemporario(IRepositorioDeAfastamentoTemporario repositorio)
            : base(repositorio)
        {
        }
    }
}
