/*
 * Concrete 2.4.01 function service that adds no members and takes all its behaviour from the
 * generic event service.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Funcoes.Versao_2_4_01.Entidades;
using Dominio.Funcoes.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.Funcoes.Versao_2_4_01.Repositorios;

namespace Dominio.Funcoes.Versao_2_4_01.Servicos
{
    public class ServicoDeFuncao
        : ServicoDeEvento<IRepositorioDeFuncao, EventoDeFuncao, EventoDoeSocialDeFuncao>
        , IServicoDeFuncao
    {
        /// <summary>
        /// The repository goes straight to the base constructor; this class keeps no state of its
        /// own.
        /// </summary>
        public ServicoDeFuncao(IRepositorioDeFuncao repositorio)
            : base(repositorio)
        {
        }
    }
}
