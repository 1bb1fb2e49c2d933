/*
 * Loads and updates the common header of eSocial events for any event type T, using the data
 * service inherited from the base repository. ObterPorId binds the key, reads one row from
 * RHeSocialEventos joined to RHEmpresas, and copies its columns into a new T. Editar hands off to
 * EditarCamposBase, which binds every header field and runs an UPDATE on a table chosen by name.
 * On both paths the parameters are added to ServicoDeDados before the statement runs. Subclasses
 * add the mapping from T to the eSocial payload V.
 */
using System;
using System.Data;
using Dominio.Base.Eventos.Repositorios;
using Dados.Base.Repositorios;
using Dominio.Base.Eventos.Entidades;
using Dados.Base.Extensoes;
using Dominio.Base.Extensoes;
using Dominio.Base.TiposComplexos;
using StructureMap;
using Dominio.Base.Configuracoes;

namespace Dados.Repositorios.Eventos
{
    public abstract class RepositorioDeEvento<T, V> : RepositorioDeEntidade<T>, IRepositorioDeEvento<T, V>
        where T : Evento
        where V : EventoDoeSocial
    {
        /// <summary>
        /// base() runs first, so ServicoDeDados is already resolved; the two extra services are
        /// also fetched from the StructureMap container, once per repository instance, for
        /// subclasses to use.
        /// </summary>
        public RepositorioDeEvento()
            : base()
        {
            _configuracaoDaAplicacao = ObjectFactory.GetInstance<ConfiguracaoDaAplicacao>();

            _servicoDeInformacoesComuns = ObjectFactory.GetInstance<Dominio.Base.Facilidades.IServicoDeInformacoesComuns>();
        }
        

        protected Dominio.Base.Facilidades.IServicoDeInformacoesComuns _servicoDeInformacoesComuns;


        protected ConfiguracaoDaAplicacao _configuracaoDaAplicacao { get; set; }


        /// <summary>
        /// Each concrete repository converts its domain event into the eSocial event type V.
        /// </summary>
        public abstract V MapearEventoParaEventoDoeSocial(T Evento);


        /// <summary>
        /// The parameter is bound before the query runs, because the query text refers to it as
        /// :EventoeSocial.
        /// </summary>
        public override T ObterPorId(string EventoeSocial)
        {
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Because of the inner join, an event whose Empresa has no row in RHEmpresas returns
            // no row and ends in the not-found exception below, even if the event itself exists.
            var Resultado = ServicoDeDados.ExecutarConsulta(
                @"
            Select
                RHeSocialEventos.EventoeSocial,
                RHeSocialEventos.TipoEventoeSocial, 
                RHeSocialEventos.TipoOperacaoeSocial, 
                RHeSocialEventos.SituacaoeSocial, 
                RHeSocialEventos.DataHoraGeracao, 
                RHeSocialEventos.OperadorGeracao, 
                RHeSocialEventos.DataHoraSituacao, 
                RHeSocialEventos.OperadorSituacao, 
                RHeSocialEventos.Empresa, 
                RHEmpresas.TipoInscrEmpregador,
                RHEmpresas.InscricaoEmpregador,
                RHeSocialEventos.BloqueioEventoeSocial, 
                RHeSocialEventos.SituacaoProceSocial, 
                RHeSocialEventos.RegistroExcluidoeSocial,  
                RHeSocialEventos.NrReciboeSocial,
                RHeSocialEventos.LoteeSocial                
            From
                RHeSocialEventos
            Inner Join RHEmpresas On
              ( RHeSocialEventos.Empresa = RHEmpresas.Empresa )
            Where
                EventoeSocial = :EventoeSocial
        ");

            if (Resultado.Rows.Count == 0)
                throw new Exception("Evento " + EventoeSocial + " não encontrado.");

            // Only the first row is used, and any further rows for the same key are ignored. The
            // object is then created with Activator.CreateInstance<T>, which needs a parameterless
            // constructor; the Evento constraint does not require one, so a type without it fails
            // at run time rather than at compile time.
            DataRow DataRow = Resultado.Rows[0];


            //Montar o objeto
            T Evento = Activator.CreateInstance<T>();

            Evento.EventoeSocial = DataRow.Campo<string>("EventoeSocial");
            // String codes from the row become enums through ObterEnumeradorPeloValor, and
            // EditarCamposBase turns them back with ObterValorDoEnumerador, so both directions
            // must agree on the same code values.
            Evento.TipoEventoeSocial = DataRow.Campo<string>("TipoEventoeSocial").ObterEnumeradorPeloValor<EnumeradorDeTipoDeEventoeSocial>();
            Evento.TipoOperacaoeSocial = DataRow.Campo<string>("TipoOperacaoeSocial").ObterEnumeradorPeloValor<EnumeradorDeTipoDeOperacaoeSocial>();
            Evento.BloqueioEventoeSocial = DataRow.Campo<string>("BloqueioEventoeSocial").ObterEnumeradorPeloValor<EnumeradorDeBloqueioEventoeSocial>();
            Evento.DataHoraSituacao = DataRow.Campo<DateTime?>("DataHoraSituacao");
            Evento.NumeroReciboeSocial = DataRow.Campo<string>("NrReciboeSocial");
            Evento.OperadorSituacao = DataRow.Campo<string>("OperadorSituacao");
            Evento.RegistroExcluidoeSocial = DataRow.Campo<int>("RegistroExcluidoeSocial");
            Evento.SituacaoeSocial = DataRow.Campo<string>("SituacaoeSocial").ObterEnumeradorPeloValor<EnumeradorDeSituacaoeSocial>();
            // Processing status is read as a nullable enum, unlike the other status fields.
            Evento.SituacaoProcessamentoeSocial = DataRow.Campo<string>("SituacaoProceSocial").ObterEnumeradorPeloValor<EnumeradorDeSituacaoProcessamentoeSocial?>();
            Evento.DataHoraGeracao = DataRow.Campo<DateTime?>("DataHoraGeracao");
            Evento.OperadorGeracao = DataRow.Campo<string>("OperadorGeracao");
            Evento.Empresa = DataRow.Campo<string>("Empresa");
            // The employer inscription type and number come from the joined RHEmpresas row, not
            // from the event table, so the update below does not write them back.
            Evento.TipoDeInscricaoDoEmpregador = DataRow.Campo<sbyte>("TipoInscrEmpregador");
            Evento.NumeroDeInscricaoDoEmpregador = DataRow.Campo<string>("InscricaoEmpregador");
            Evento.LoteeSocial = DataRow.Campo<string>("LoteeSocial");

            return Evento;
        }

        public override void Editar(T Evento)
        {
            // The default edit targets RheSocialEventos; subclasses can call EditarCamposBase with
            // another table name that has the same columns.
            EditarCamposBase(Evento, "RheSocialEventos");
        }


        /// <summary>
        /// The table name is put into the SQL text with string.Format rather than bound as a
        /// parameter, so it must name a table holding every column listed, keyed by EventoeSocial.
        /// Empresa is not among the updated columns.
        /// </summary>
        protected void EditarCamposBase(T Evento, string Tabela)
        {
            ServicoDeDados.AdicionarParametro("TipoEventoeSocial", Evento.TipoEventoeSocial.ObterValorDoEnumerador());
            ServicoDeDados.AdicionarParametro("TipoOperacaoeSocial", Evento.TipoOperacaoeSocial.ObterValorDoEnumerador());
            ServicoDeDados.AdicionarParametro("SituacaoeSocial", Evento.SituacaoeSocial.ObterValorDoEnumerador());
            ServicoDeDados.AdicionarParametro("DataHoraGeracao", Evento.DataHoraGeracao);
            ServicoDeDados.AdicionarParametro("OperadorGeracao", Evento.OperadorGeracao);
            ServicoDeDados.AdicionarParametro("DataHoraSituacao", Evento.DataHoraSituacao);
            ServicoDeDados.AdicionarParametro("OperadorSituacao", Evento.OperadorSituacao);            
            ServicoDeDados.AdicionarParametro("BloqueioEventoeSocial", Evento.BloqueioEventoeSocial.ObterValorDoEnumerador());
            ServicoDeDados.AdicionarParametro("SituacaoProceSocial", Evento.SituacaoProcessamentoeSocial.ObterValorDoEnumerador());
            ServicoDeDados.AdicionarParametro("RegistroExcluidoeSocial", Evento.RegistroExcluidoeSocial);
            ServicoDeDados.AdicionarParametro("NrReciboeSocial", Evento.NumeroReciboeSocial);
            ServicoDeDados.AdicionarParametro("LoteeSocial", Evento.LoteeSocial);
            // The two inconsistency message fields are written here, although ObterPorId does not
            // read them.
            ServicoDeDados.AdicionarParametro("MensagemInconsistencia", Evento.MensagemInconsistencia);
            ServicoDeDados.AdicionarParametro("MensagemInconsistenciaDetalhe", Evento.MensagemInconsistenciaDetalhe);
            // The key is used only in the WHERE clause to select the row; this update never
            // changes it.
            ServicoDeDados.AdicionarParametro("EventoeSocial", Evento.EventoeSocial);

            //Editar
            ServicoDeDados.ExecutarComando(
            string.Format(
            @"
            Update 
                {0}
            Set                               
                TipoEventoeSocial = :TipoEventoeSocial,
                TipoOperacaoeSocial = :TipoOperacaoeSocial,
                SituacaoeSocial = :SituacaoeSocial,
                DataHoraGeracao = :DataHoraGeracao,
                OperadorGeracao = :OperadorGeracao,
                DataHoraSituacao = :DataHoraSituacao,
                OperadorSituacao = :OperadorSituacao,                
                BloqueioEventoeSocial = :BloqueioEventoeSocial,
                SituacaoProceSocial = :SituacaoProceSocial,
                RegistroExcluidoeSocial = :RegistroExcluidoeSocial,
                NrReciboeSocial = :NrReciboeSocial,
                LoteeSocial = :LoteeSocial,
                MensagemInconsistencia = :MensagemInconsistencia,
                MensagemInconsistenciaDetalhe = :MensagemInconsistenciaDetalhe
            Where
                EventoeSocial = :EventoeSocial   
        ", Tabela));
        }
    }
}
