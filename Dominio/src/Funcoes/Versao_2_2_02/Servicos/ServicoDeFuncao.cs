/*
 * All behaviour comes from ServicoDeEvento. This class only fixes the type arguments and passes
 * the repository on.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Funcoes.Versao_2_2_02.Entidades;
using Dominio.Funcoes.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Funcoes.Versao_2_2_02.Repositorios;

namespace Dominio.Funcoes.Versao_2_2_02.Servicos
{
    public class ServicoDeFuncao
        : ServicoDeEvento<IRepositorioDeFuncao, EventoDeFuncao, EventoDoeSocialDeFuncao>
        , IServicoDeFuncao
    {
        /// <summary>
        /// The repository goes straight to the base constructor, and nothing here checks it.
        /// </summary>
        public ServicoDeFuncao(IRepositorioDeFuncao repositorio)
            : base(repositorio)
        {
        }
    }
}
