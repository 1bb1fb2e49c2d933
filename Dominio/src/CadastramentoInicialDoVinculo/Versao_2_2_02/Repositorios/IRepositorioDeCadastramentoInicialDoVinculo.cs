/*
 * Types the shared IRepositorioDeEvento contract to EventoDeCadastramentoInicialDoVinculo and its
 * eSocial XML counterpart; every operation comes from that base, since no members are added.
 */
using Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.Entidades;
using Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Base.Eventos.Repositorios;

namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.Repositorios
{
    public interface IRepositorioDeCadastramentoInicialDoVinculo : IRepositorioDeEvento<EventoDeCadastramentoInicialDoVinculo, EventoDoeSocialDeCadastramentoInicialDoVinculo>
    {
    }
}
