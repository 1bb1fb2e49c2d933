/*
 * Provides the concrete employer-information event service, taking all its behaviour from the
 * generic event service closed over the version 2.4 types.
 */
using Dominio.Base.Eventos.Servicos;
using Dominio.Base.Xml;
using Dominio.Base.Xml.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_4.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_4.EntidadesDoeSocial;
using Dominio.InformacoesDoEmpregador.Versao_2_4.Repositorios;

namespace Dominio.InformacoesDoEmpregador.Versao_2_4.Servicos
{
    public class ServicoDeInformacoesDoEmpregador : ServicoDeEvento<IRepositorioDeInformacoesDoEmpregador, EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>, IServicoDeInformacoesDoEmpregador
    {
		/// <summary>
		/// The repository goes straight to the base constructor, and this class keeps no state of
		/// its own.
		/// </summary>
		public ServicoDeInformacoesDoEmpregador(IRepositorioDeInformacoesDoEmpregador repositorio) : base(repositorio) { }
    }
}
