/*
 * Binds the employer-information repository, domain event type and eSocial XML type to the generic
 * ServicoDeEvento base, adding no behavior of its own.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Base.Xml;
using Dominio.Base.Xml.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_2_02.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.InformacoesDoEmpregador.Versao_2_2_02.Repositorios;

namespace Dominio.InformacoesDoEmpregador.Versao_2_2_02.Servicos
{
    public class ServicoDeInformacoesDoEmpregador : ServicoDeEvento<IRepositorioDeInformacoesDoEmpregador, EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>, IServicoDeInformacoesDoEmpregador
    {
		/// <summary>
		/// Only forwards the repository to the base constructor.
		/// </summary>
		public ServicoDeInformacoesDoEmpregador(IRepositorioDeInformacoesDoEmpregador repositorio) : base(repositorio) { }
    }
}
