/*
 * Binds IServicoDeEvento to IRepositorioDeCadastramentoInicialDoVinculo,
 * EventoDeCadastramentoInicialDoVinculo and EventoDoeSocialDeCadastramentoInicialDoVinculo,
 * declaring no members beyond those it inherits.
 */
using Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.Entidades;
using Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.Repositorios;
using Dominio.Base.Eventos.Servicos;

namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.Servicos
{
    public interface IServicoDeCadastramentoInicialDoVinculo : IServicoDeEvento<IRepositorioDeCadastramentoInicialDoVinculo, EventoDeCadastramentoInicialDoVinculo, EventoDoeSocialDeCadastramentoInicialDoVinculo>
    {
    }
}
