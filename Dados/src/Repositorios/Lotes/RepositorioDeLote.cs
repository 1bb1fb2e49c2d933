/*
 * Reads and writes the records of batches of events and their returns: the batch table, the batch
 * occurrences, the per-event return rows and the per-event occurrences. ObterNovoLote builds an
 * unsaved batch from pending event rows. PersistirRetornoDoEnvioDoLote inserts that batch once the
 * send is accepted and links each event to it. ObterLoteEmProcessamento then finds a batch that is
 * due to be polled and reloads it through ObterPorId. PersistirRetornoDoProcessamentoDoLote stores
 * the processing result and hands each returned event to PersistirRetornoDoProcessamentoDoEvento,
 * which updates the event through a service chosen by event type. All SQL runs through the
 * inherited ServicoDeDados, and each statement's named parameters are added just before it runs.
 */
using Dados.Base;
using Dados.Base.Extensoes;
using Dados.Base.Repositorios;
using Dominio;
using Dominio.Base.Atributos;
using Dominio.Base.Configuracoes;
using Dominio.Base.Eventos.Entidades;
using Dominio.Base.Extensoes;
using Dominio.Base.Facilidades;
using Dominio.Base.Lotes.Entidades;
using Dominio.Base.Lotes.EntidadesDoeSocial.Evento;
using Dominio.Base.Lotes.EntidadesDoeSocial.Lote;
using Dominio.Base.Lotes.Repositorios;
using Dominio.Base.TiposComplexos;
using Dominio.Base.Xml.Servicos;
using StructureMap;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dados.Repositorios.Lotes
{
    /// <summary>
    /// Repository for Lote built on RepositorioDeEntidade. It overrides ObterPorId, Editar and
    /// Inserir with hand-written SQL over the RHeSocial batch tables. The extra public methods
    /// drive a batch from creation to its processing result. Every statement uses ":Name"
    /// placeholders whose values are registered through ServicoDeDados.AdicionarParametro in the
    /// preceding calls.
    /// </summary>
    public class RepositorioDeLote : RepositorioDeEntidade<Lote>, IRepositorioDeLote
    {
        /// <summary>
        /// Source of AppSettings.TamanhoDoPacoteDeEventos, which ObterNovoLote writes into its SQL
        /// as the maximum number of events to select.
        /// </summary>
        private ConfiguracaoDaAplicacao _configuracaoDaAplicacao;
        /// <summary>
        /// Used only by ObterNovoLote to resolve the transmitter and the employer inscription
        /// number for the company of the first selected event.
        /// </summary>
        private IServicoDeInformacoesComuns _servicoDeInformacoesComuns;

        public RepositorioDeLote(ConfiguracaoDaAplicacao configuracaoDaAplicacao, IServicoDeInformacoesComuns servicoDeInformacoesComuns)
        {
            _configuracaoDaAplicacao = configuracaoDaAplicacao;
            _servicoDeInformacoesComuns = servicoDeInformacoesComuns;
        }

        /// <summary>
        /// Builds a Lote from one row of RHeSocialLotes. It starts with empty Eventos and
        /// Ocorrencias lists, so callers can add to them without null checks. LoteeSocial is always
        /// read, so the row must contain that column.
        /// </summary>
        protected Lote MapearEntidade(DataRow Registro)
        {
            Lote Lote = new Lote()
            {
                Eventos = new List<EventoDoLote>(),
                Ocorrencias = new List<OcorrenciaDoLote>()
            };

            Lote.LoteeSocial = Registro.Campo<string>("LoteeSocial");
            // Each optional column is read only when the row's table actually has it. A row from a
            // query that selects fewer columns still maps, and the missing properties keep their
            // default values.
            if (Registro.Table.Columns["SituacaoLoteeSocial"] != null)
            {
                // The stored text is turned back into EnumeradorDeSituacaoDoLote by value. This is
                // the reverse of the ObterValorDoEnumerador conversion that Inserir and Editar
                // apply when they write the column.
                Lote.SituacaoLoteeSocial = Registro.Campo<string>("SituacaoLoteeSocial").ObterEnumeradorPeloValor<EnumeradorDeSituacaoDoLote>();
            }
            if (Registro.Table.Columns["TempoEstimadoConclusao"] != null)
            {
                Lote.TempoEstimadoConclusao = Registro.Campo<int>("TempoEstimadoConclusao");
            }
            if (Registro.Table.Columns["TempoEstimadoConsulta"] != null)
            {
                Lote.TempoEstimadoConsulta = Registro.Campo<DateTime>("TempoEstimadoConsulta");
            }

            if (Registro.Table.Columns["CodigoResposta"] != null)
            {
                Lote.CodigoResposta = Registro.Campo<string>("CodigoResposta");
            }
            if (Registro.Table.Columns["DescricaoResposta"] != null)
            {
                Lote.DescricaoResposta = Registro.Campo<string>("DescricaoResposta");
            }
            if (Registro.Table.Columns["DataHoraRecepcao"] != null)
            {
                Lote.DataHoraRecepcao = Registro.Campo<DateTime>("DataHoraRecepcao");
            }
            if (Registro.Table.Columns["VersaoAplicativoRecepcao"] != null)
            {
                Lote.VersaoDoAplicativoRecepcao = Registro.Campo<string>("VersaoAplicativoRecepcao");
            }
            if (Registro.Table.Columns["NrProtocoloeSocial"] != null)
            {
                Lote.NrProtocoloeSocial = Registro.Campo<string>("NrProtocoloeSocial");
            }
            if (Registro.Table.Columns["VersaoAplicativoProcessamento"] != null)
            {
                Lote.VersaoAplicativoProcessamento = Registro.Campo<string>("VersaoAplicativoProcessamento");
            }
            return Lote;
        }

        /// <summary>
        /// Maps one row of RHeSocialLoteOcorrencias into an OcorrenciaDoLote. TipoOcorrenciaLote is
        /// stored as text and is converted back to EnumeradorDeTipoDeOcorrencia by value.
        /// </summary>
        protected OcorrenciaDoLote MapearOcorrenciaDoLote(DataRow Registro)
        {
            OcorrenciaDoLote OcorrenciaDoLote = new OcorrenciaDoLote()
            {
                LoteeSocial = Registro.Campo<string>("LoteeSocial"),
                LoteeSocialOcorrencia = Registro.Campo<string>("LoteeSocialOcorrencia"),
                CodigoOcorrenciaLote = Registro.Campo<string>("CodigoOcorrenciaLote"),
                DescricaoOcorrenciaLote = Registro.Campo<string>("DescricaoOcorrenciaLote"),
                LocalizacaoOcorrenciaLote = Registro.Campo<string>("LocalizacaoOcorrenciaLote"),
                TipoOcorrenciaLote = Registro.Campo<string>("TipoOcorrenciaLote").ObterEnumeradorPeloValor<EnumeradorDeTipoDeOcorrencia>()
            };
            return OcorrenciaDoLote;
        }

        /// <summary>
        /// Maps one row of the event query in ObterPorId. Empresa, EventoeSocial and
        /// TipoEventoeSocial come from RheSocialEventos. The remaining fields come from
        /// RheSocialLoteEventos, which is left-joined, so for an event that has no stored return
        /// yet those columns arrive as nulls.
        /// </summary>
        protected EventoDoLote MapearEventoDoLote(DataRow Registro)
        {
            EventoDoLote EventoDoLote = new EventoDoLote()
            {
                LoteeSocial = Registro.Campo<string>("LoteeSocial"),
                Evento = new Evento()
                {
                    Empresa = Registro.Campo<string>("Empresa"),
                    EventoeSocial = Registro.Campo<string>("EventoeSocial"),
                    TipoEventoeSocial = Registro.Campo<string>("TipoEventoeSocial").ObterEnumeradorPeloValor<EnumeradorDeTipoDeEventoeSocial>()
                },
                CodigoResposta = Registro.Campo<string>("CodigoResposta").ObterEnumeradorPeloValor<EnumeradorDeRespostaProcessamentoDoEvento>(),
                DescricaoResposta = Registro.Campo<string>("DescricaoResposta"),
                TipoAmbienteRecepcao = Registro.Campo<string>("TipoAmbienteRecepcao").ObterEnumeradorPeloValor<EnumeradorDeTipoDeAmbienteDeRecepcao>(),
                DataHoraRecepcao = Registro.Campo<DateTime>("DataHoraRecepcao"),
                VersaoAplicativoRecepcao = Registro.Campo<string>("VersaoAplicativoRecepcao"),
                DataHoraProcessamento = Registro.Campo<DateTime>("DataHoraProcessamento"),
                VersaoAplicativoProcessamento = Registro.Campo<string>("VersaoAplicativoProcessamento"),
                HashProcessamento = Registro.Campo<string>("HashProcessamento")
            };
            return EventoDoLote;
        }

        /// <summary>
        /// Maps one row of RHeSocialLoteEventoOcorrencias. It mirrors MapearOcorrenciaDoLote and
        /// adds the EventoeSocial key, which ties the occurrence to a single event inside the
        /// batch.
        /// </summary>
        protected OcorrenciaDoEvento MapearOcorrenciaDoEventoDoLote(DataRow Registro)
        {
            OcorrenciaDoEvento OcorrenciaDoEvento = new OcorrenciaDoEvento()
            {
                LoteeSocial = Registro.Campo<string>("LoteeSocial"),
                EventoeSocial = Registro.Campo<string>("EventoeSocial"),
                LoteeSocialOcorrencia = Registro.Campo<string>("LoteeSocialOcorrencia"),
                CodigoOcorrenciaLote = Registro.Campo<string>("CodigoOcorrenciaLote"),
                DescricaoOcorrenciaLote = Registro.Campo<string>("DescricaoOcorrenciaLote"),
                TipoOcorrenciaLote = Registro.Campo<string>("TipoOcorrenciaLote").ObterEnumeradorPeloValor<EnumeradorDeTipoDeOcorrencia>(),
                LocalizacaoOcorrenciaLote = Registro.Campo<string>("LocalizacaoOcorrenciaLote")
            };
            return OcorrenciaDoEvento;
        }

        /// <summary>
        /// Writes the processing return of one event into RHeSocialLoteEventos, keyed by the pair
        /// LoteeSocial and EventoeSocial. That is the same pair that ObterPorId joins on when it
        /// reloads events. Its only caller is PersistirRetornoDoProcessamentoDoEvento.
        /// </summary>
        protected void InserirEvento(EventoDoLote Evento)
        {
            ServicoDeDados.AdicionarParametro("LoteeSocial", Evento.LoteeSocial);
            ServicoDeDados.AdicionarParametro("EventoeSocial", Evento.Evento.EventoeSocial);
            // The enum properties are boxed to Enum so that the ObterValorDoEnumerador extension
            // can produce the stored value. Reading the row back uses ObterEnumeradorPeloValor, so
            // the two conversions must stay matched.
            ServicoDeDados.AdicionarParametro("CodigoResposta", ((Enum)Evento.CodigoResposta).ObterValorDoEnumerador());
            ServicoDeDados.AdicionarParametro("DescricaoResposta", Evento.DescricaoResposta);
            ServicoDeDados.AdicionarParametro("TipoAmbienteRecepcao", ((Enum)Evento.TipoAmbienteRecepcao).ObterValorDoEnumerador());
            ServicoDeDados.AdicionarParametro("DataHoraRecepcao", Evento.DataHoraRecepcao);
            ServicoDeDados.AdicionarParametro("VersaoAplicativoRecepcao", Evento.VersaoAplicativoRecepcao);
            ServicoDeDados.AdicionarParametro("DataHoraProcessamento", Evento.DataHoraProcessamento);
            ServicoDeDados.AdicionarParametro("VersaoAplicativoProcessamento", Evento.VersaoAplicativoProcessamento);
            ServicoDeDados.ExecutarComando(@"
            Insert 
            Into
                RHeSocialLoteEventos(
                    LoteeSocial,
                    EventoeSocial,
                    CodigoResposta,
                    DescricaoResposta,
                    TipoAmbienteRecepcao,
                    DataHoraRecepcao,
                    VersaoAplicativoRecepcao,
                    DataHoraProcessamento,
                    VersaoAplicativoProcessamento
                )
            Values(
                :LoteeSocial,
                :EventoeSocial,
                :CodigoResposta,
                :DescricaoResposta,
                :TipoAmbienteRecepcao,
                :DataHoraRecepcao,
                :VersaoAplicativoRecepcao,
                :DataHoraProcessamento,
                :VersaoAplicativoProcessamento              
            )
        ");
        }

        /// <summary>
        /// Inserts one batch-level occurrence. The occurrence key is generated here, so any value
        /// the caller set is overwritten. After the call, Ocorrencia.LoteeSocialOcorrencia holds
        /// the key that was actually stored.
        /// </summary>
        protected void InserirOcorrenciaLote(OcorrenciaDoLote Ocorrencia)
        {
            // A fresh identifier is generated for every call, so saving the same occurrence twice
            // produces two rows, not an update.
            Ocorrencia.LoteeSocialOcorrencia = GeradorDeIdentificador.GerarId();
            ServicoDeDados.AdicionarParametro("LoteeSocial", Ocorrencia.LoteeSocial);
            ServicoDeDados.AdicionarParametro("LoteeSocialOcorrencia", Ocorrencia.LoteeSocialOcorrencia);
            ServicoDeDados.AdicionarParametro("CodigoOcorrenciaLote", Ocorrencia.CodigoOcorrenciaLote);
            ServicoDeDados.AdicionarParametro("DescricaoOcorrenciaLote", Ocorrencia.DescricaoOcorrenciaLote);
            ServicoDeDados.AdicionarParametro("TipoOcorrenciaLote", ((Enum)Ocorrencia.TipoOcorrenciaLote).ObterValorDoEnumerador());
            ServicoDeDados.AdicionarParametro("LocalizacaoOcorrenciaLote", Ocorrencia.LocalizacaoOcorrenciaLote);
            ServicoDeDados.ExecutarComando(@"
            Insert
            Into
                RHeSocialLoteOcorrencias(
                    LoteeSocial,
                    LoteeSocialOcorrencia,
                    CodigoOcorrenciaLote,
                    DescricaoOcorrenciaLote,
                    TipoOcorrenciaLote,
                    LocalizacaoOcorrenciaLote
                )
            Values(
                :LoteeSocial,
                :LoteeSocialOcorrencia,
                :CodigoOcorrenciaLote,
                :DescricaoOcorrenciaLote,
                :TipoOcorrenciaLote,
                :LocalizacaoOcorrenciaLote
            )
        ");
        }

        /// <summary>
        /// Inserts one occurrence reported for a specific event. The key is LoteeSocial plus
        /// EventoeSocial plus a generated LoteeSocialOcorrencia. ObterPorId filters on the first
        /// two values when it reloads a single event's occurrences.
        /// </summary>
        protected void InserirOcorrenciaLoteDeEvento(OcorrenciaDoEvento Ocorrencia)
        {
            // As in InserirOcorrenciaLote, the occurrence identifier is replaced with a newly
            // generated one before it is saved.
            Ocorrencia.LoteeSocialOcorrencia = GeradorDeIdentificador.GerarId();
            ServicoDeDados.AdicionarParametro("LoteeSocial", Ocorrencia.LoteeSocial);
            ServicoDeDados.AdicionarParametro("EventoeSocial", Ocorrencia.EventoeSocial);
            ServicoDeDados.AdicionarParametro("LoteeSocialOcorrencia", Ocorrencia.LoteeSocialOcorrencia);
            ServicoDeDados.AdicionarParametro("CodigoOcorrenciaLote", Ocorrencia.CodigoOcorrenciaLote);
            ServicoDeDados.AdicionarParametro("DescricaoOcorrenciaLote", Ocorrencia.DescricaoOcorrenciaLote);
            ServicoDeDados.AdicionarParametro("TipoOcorrenciaLote", ((Enum)Ocorrencia.TipoOcorrenciaLote).ObterValorDoEnumerador());
            ServicoDeDados.AdicionarParametro("LocalizacaoOcorrenciaLote", Ocorrencia.LocalizacaoOcorrenciaLote);
            ServicoDeDados.ExecutarComando(@"
            Insert 
            Into
                RHeSocialLoteEventoOcorrencias(
                    LoteeSocial,
                    EventoeSocial,
                    LoteeSocialOcorrencia,
                    CodigoOcorrenciaLote,
                    DescricaoOcorrenciaLote,
                    TipoOcorrenciaLote,
                    LocalizacaoOcorrenciaLote
                )
            Values(
                :LoteeSocial,
                :EventoeSocial,
                :LoteeSocialOcorrencia,
                :CodigoOcorrenciaLote,
                :DescricaoOcorrenciaLote,
                :TipoOcorrenciaLote,
                :LocalizacaoOcorrenciaLote
            )
        ");
        }

        /// <summary>
        /// Loads a full batch graph with separate queries: the batch row, then its occurrences,
        /// then its events, and then one occurrence query per event. For a batch with 10 events
        /// that makes 13 queries. The result has Ocorrencias and Eventos filled in, and each event
        /// carries its own Ocorrencias list.
        /// </summary>
        public override Lote ObterPorId(string Id)
        {
            ServicoDeDados.AdicionarParametro("LoteeSocial", Id);
            DataTable TabelaDeLote = ServicoDeDados.ExecutarConsulta(@"
            Select             
                LoteeSocial,   
                SituacaoLoteeSocial,
                TempoEstimadoConclusao,
                TempoEstimadoConsulta,
                CodigoResposta,
                DescricaoResposta,
                DataHoraRecepcao,
                VersaoAplicativoRecepcao,                
                NrProtocoloeSocial,
                VersaoAplicativoProcessamento
            From
                RHeSocialLotes
            Where
                LoteeSocial = :LoteeSocial
        ");
            Lote Lote = null;
            // The batch must exist. If no row matches Id, indexing Rows[0] throws an exception and
            // the method returns nothing.
            var Registro = TabelaDeLote.Rows[0];
            Lote = MapearEntidade(Registro);
            // This replaces the empty list that MapearEntidade already created, so the collection
            // always starts empty before the occurrences below are added.
            Lote.Ocorrencias = new List<OcorrenciaDoLote>();

            // Each query registers its own LoteeSocial parameter just before it runs, instead of
            // relying on the value registered for the previous query.
            ServicoDeDados.AdicionarParametro("LoteeSocial", Id);
            DataTable TabelaDeOcorrenciasLote = ServicoDeDados.ExecutarConsulta(@"
            Select                
                LoteeSocial,
                LoteeSocialOcorrencia,
                CodigoOcorrenciaLote,
                DescricaoOcorrenciaLote,
                LocalizacaoOcorrenciaLote,
                TipoOcorrenciaLote           
            From
                RHeSocialLoteOcorrencias
            Where
                LoteeSocial = :LoteeSocial
        ");
            foreach (DataRow LinhaOcorrencia in TabelaDeOcorrenciasLote.Rows)
            {
                Lote.Ocorrencias.Add(MapearOcorrenciaDoLote(LinhaOcorrencia));
            }

            ServicoDeDados.AdicionarParametro("LoteeSocial", Id);
            // The query starts from RheSocialEventos, so every event linked to the batch is
            // returned even when it has no return row yet. The left outer join needs both
            // LoteeSocial and EventoeSocial to match in order to attach a return row.
            DataTable TabelaDeEventos = ServicoDeDados.ExecutarConsulta(@"
            Select              
                RheSocialEventos.Empresa, 
                RheSocialEventos.LoteeSocial, 
                RheSocialEventos.EventoeSocial,
                RheSocialEventos.TipoEventoeSocial,
                RheSocialLoteEventos.CodigoResposta,
                RheSocialLoteEventos.DescricaoResposta,
                RheSocialLoteEventos.TipoAmbienteRecepcao,
                RheSocialLoteEventos.DataHoraRecepcao,
                RheSocialLoteEventos.VersaoAplicativoRecepcao,
                RheSocialLoteEventos.DataHoraProcessamento,
                RheSocialLoteEventos.VersaoAplicativoProcessamento,
                RheSocialLoteEventos.HashProcessamento
            From
                RheSocialEventos
            Left Outer Join RheSocialLoteEventos On
                RheSocialEventos.LoteeSocial = RheSocialLoteEventos.LoteeSocial And
                RheSocialEventos.EventoeSocial = RheSocialLoteEventos.EventoeSocial
            Where
                RheSocialEventos.LoteeSocial = :LoteeSocial
        ");
            foreach (DataRow LinhaDeEvento in TabelaDeEventos.Rows)
            {
                var EventoDoLote = MapearEventoDoLote(LinhaDeEvento);
                EventoDoLote.Ocorrencias = new List<OcorrenciaDoEvento>();
                // Both parameters are registered on every pass of the loop because each event
                // needs its own occurrence query. The event id comes from the row that was just
                // mapped.
                ServicoDeDados.AdicionarParametro("LoteeSocial", Id);
                ServicoDeDados.AdicionarParametro("EventoeSocial", EventoDoLote.Evento.EventoeSocial);
                DataTable TabelaDeOcorrencias = ServicoDeDados.ExecutarConsulta(@"
            Select
                LoteeSocial,
                EventoeSocial,
                LoteeSocialOcorrencia,
                CodigoOcorrenciaLote,
                DescricaoOcorrenciaLote,
                TipoOcorrenciaLote,
                LocalizacaoOcorrenciaLote
            From
                RHeSocialLoteEventoOcorrencias
            Where
                LoteeSocial = :LoteeSocial And
                EventoeSocial = :EventoeSocial
        ");
                foreach (DataRow LinhaOcorrencia in TabelaDeOcorrencias.Rows)
                {
                    EventoDoLote.Ocorrencias.Add(MapearOcorrenciaDoEventoDoLote(LinhaOcorrencia));
                }
                Lote.Eventos.Add(EventoDoLote);
            }
            return Lote;
        }

        /// <summary>
        /// Updates every stored column of an existing batch row, matched by LoteeSocial. Properties
        /// that are null on the Lote are written as given, so the caller should pass a fully loaded
        /// or fully filled batch. The key itself is not changed.
        /// </summary>
        public override void Editar(Lote Lote)
        {
            ServicoDeDados.AdicionarParametro("SituacaoLoteeSocial", ((Enum)Lote.SituacaoLoteeSocial).ObterValorDoEnumerador());
            ServicoDeDados.AdicionarParametro("TempoEstimadoConclusao", Lote.TempoEstimadoConclusao);
            ServicoDeDados.AdicionarParametro("TempoEstimadoConsulta", Lote.TempoEstimadoConsulta);
            ServicoDeDados.AdicionarParametro("CodigoResposta", Lote.CodigoResposta);
            ServicoDeDados.AdicionarParametro("DescricaoResposta", Lote.DescricaoResposta);
            ServicoDeDados.AdicionarParametro("DataHoraRecepcao", Lote.DataHoraRecepcao);
            ServicoDeDados.AdicionarParametro("VersaoAplicativoRecepcao", Lote.VersaoDoAplicativoRecepcao);
            ServicoDeDados.AdicionarParametro("VersaoAplicativoProcessamento", Lote.VersaoAplicativoProcessamento);
            ServicoDeDados.AdicionarParametro("NrProtocoloeSocial", Lote.NrProtocoloeSocial);
            // The key parameter is registered last, but parameters are matched by name, so their
            // order does not need to follow the order of the placeholders in the SQL.
            ServicoDeDados.AdicionarParametro("LoteeSocial", Lote.LoteeSocial);
            ServicoDeDados.ExecutarComando(@"
            Update
                RHeSocialLotes
            Set              
                SituacaoLoteeSocial = :SituacaoLoteeSocial,
                TempoEstimadoConclusao = :TempoEstimadoConclusao,
                TempoEstimadoConsulta = :TempoEstimadoConsulta,
                CodigoResposta = :CodigoResposta,
                DescricaoResposta = :DescricaoResposta,
                DataHoraRecepcao = :DataHoraRecepcao,
                VersaoAplicativoRecepcao = :VersaoAplicativoRecepcao,                
                VersaoAplicativoProcessamento = :VersaoAplicativoProcessamento,
                NrProtocoloeSocial = :NrProtocoloeSocial    
            Where
                LoteeSocial = :LoteeSocial       
        ");
        }

        /// <summary>
        /// Creates the batch row. The key always comes from GeradorDeIdentificador, and after the
        /// call Lote.LoteeSocial holds the new id. PersistirRetornoDoEnvioDoLote relies on that
        /// value to link each event to the batch.
        /// </summary>
        public override void Inserir(Lote Lote)
        {
            // Any LoteeSocial already set on the object is discarded. Calling Inserir twice on the
            // same object therefore produces two batch rows with different keys.
            Lote.LoteeSocial = GeradorDeIdentificador.GerarId();
            ServicoDeDados.AdicionarParametro("LoteeSocial", Lote.LoteeSocial);
            ServicoDeDados.AdicionarParametro("SituacaoLoteeSocial", ((Enum)Lote.SituacaoLoteeSocial).ObterValorDoEnumerador());
            ServicoDeDados.AdicionarParametro("TempoEstimadoConclusao", Lote.TempoEstimadoConclusao);
            ServicoDeDados.AdicionarParametro("TempoEstimadoConsulta", Lote.TempoEstimadoConsulta);
            ServicoDeDados.AdicionarParametro("CodigoResposta", Lote.CodigoResposta);
            ServicoDeDados.AdicionarParametro("DescricaoResposta", Lote.DescricaoResposta);
            ServicoDeDados.AdicionarParametro("DataHoraRecepcao", Lote.DataHoraRecepcao);
            ServicoDeDados.AdicionarParametro("VersaoAplicativoRecepcao", Lote.VersaoDoAplicativoRecepcao);
            ServicoDeDados.AdicionarParametro("NrProtocoloeSocial", Lote.NrProtocoloeSocial);
            ServicoDeDados.AdicionarParametro("VersaoAplicativoProcessamento", Lote.VersaoAplicativoProcessamento);
            ServicoDeDados.ExecutarComando(@"
            Insert 
            Into
                RHeSocialLotes(
                    LoteeSocial,
                    SituacaoLoteeSocial,
                    TempoEstimadoConclusao,
                    TempoEstimadoConsulta,
                    CodigoResposta,
                    DescricaoResposta,
                    DataHoraRecepcao,
                    VersaoAplicativoRecepcao,                    
                    NrProtocoloeSocial,
                    VersaoAplicativoProcessamento
                )
            Values(
                :LoteeSocial,
                :SituacaoLoteeSocial,
                :TempoEstimadoConclusao,
                :TempoEstimadoConsulta,
                :CodigoResposta,
                :DescricaoResposta,
                :DataHoraRecepcao,
                :VersaoAplicativoRecepcao,                
                :NrProtocoloeSocial,
                :VersaoAplicativoProcessamento  
            )
        ");
        }

        /// <summary>
        /// Returns one batch that is ready to be polled for its processing result, fully loaded
        /// through ObterPorId, or null when none qualifies. A batch qualifies when its situation
        /// code is '1', it has a protocol number, and its TempoEstimadoConsulta has passed or is
        /// empty.
        /// </summary>
        public Lote ObterLoteEmProcessamento()
        {
            string Comando = string.Empty;
            // The row limit is written in each engine's own syntax: Top 1 for SQL Server, Rownum
            // <= 1 for Oracle and First 1 for Firebird. None of the three queries has an ORDER BY,
            // so any eligible batch may be the one returned.
            if (ServicoDeDados.TipoBancoDeDados == EnumeradorDeBancoDeDados.SQLServer)
            {
                Comando = @"
            Select Top 1
              RHeSocialLotes.LoteeSocial,
              RHeSocialLotes.NrProtocoloeSocial
            From 
              RHeSocialLotes
            Where
              RHeSocialLotes.SituacaoLoteeSocial = '1' And
              RheSocialLotes.NrProtocoloeSocial Is Not Null And
              (
                RHeSocialLotes.TempoEstimadoConsulta <= :DataHoraAtual Or
                RHeSocialLotes.TempoEstimadoConsulta Is Null
              )           
        ";
            }
            else if (ServicoDeDados.TipoBancoDeDados == EnumeradorDeBancoDeDados.Oracle)
            {
                // Rownum is applied inside the same WHERE clause, which works here because only
                // one row is needed and no ordering is requested.
                Comando = @"
            Select 
              RHeSocialLotes.LoteeSocial,
              RHeSocialLotes.NrProtocoloeSocial
            From 
              RHeSocialLotes
            Where
              RHeSocialLotes.SituacaoLoteeSocial = '1' And
              RheSocialLotes.NrProtocoloeSocial Is Not Null And
              (
                RHeSocialLotes.TempoEstimadoConsulta <= :DataHoraAtual Or
                RHeSocialLotes.TempoEstimadoConsulta Is Null
              ) And 
              Rownum <= 1      
        ";
            }
            else if (ServicoDeDados.TipoBancoDeDados == EnumeradorDeBancoDeDados.Firebird)
            {
                Comando = @"
            Select First 1
              RHeSocialLotes.LoteeSocial,
              RHeSocialLotes.NrProtocoloeSocial
            From 
              RHeSocialLotes
            Where
              RHeSocialLotes.SituacaoLoteeSocial = '1' And
              RheSocialLotes.NrProtocoloeSocial Is Not Null And
              (
                RHeSocialLotes.TempoEstimadoConsulta <= :DataHoraAtual Or
                RHeSocialLotes.TempoEstimadoConsulta Is Null
              )           
        ";
            }
            // The cutoff is the local clock. Example: a batch whose TempoEstimadoConsulta was set
            // to now plus 30 seconds is skipped until 30 seconds have passed, and is returned
            // after that.
            ServicoDeDados.AdicionarParametro("DataHoraAtual", DateTime.Now);
            DataTable TabelaDeLote = ServicoDeDados.ExecutarConsulta(Comando);
            // A null table and an empty table both mean that no batch is due, and in both cases
            // the method returns null.
            if (TabelaDeLote != null && TabelaDeLote.Rows.Count > 0)
            {
                // Only LoteeSocial is taken from the selection row. The full batch, with its
                // events and occurrences, is then reloaded by id.
                return ObterPorId(TabelaDeLote.Rows[0].Campo<string>("LoteeSocial"));
            }
            return null;
        }

        /// <summary>
        /// Assembles an unsaved batch from pending events, or returns null when none are pending.
        /// The pending filters are situation code '02', no batch yet, not deleted, block flag '1'
        /// and no processing situation. The subquery picks the event type that comes first by
        /// PrioridadeEventoeSocial among those pending rows, so a single batch holds only one event
        /// type.
        /// </summary>
        public Lote ObterNovoLote()
        {
            string Comando = string.Empty;
            if (ServicoDeDados.TipoBancoDeDados == EnumeradorDeBancoDeDados.SQLServer)
            {
                // The "{0}" placeholders are filled by string.Format with the configured package
                // size. Each engine expresses the limit differently: Top ( n ) here, RowNum <= n
                // for Oracle and First n for Firebird.
                Comando = @"
            Select 
              Top ( {0} ) RheSocialEventos.EventoeSocial, 
              RheSocialEventos.TipoEventoeSocial, 
              RHEmpresas.TipoInscrEmpregador, 
              RHEmpresas.InscricaoEmpregador,
              RHEmpresas.Empresa  
            From 
              RheSocialEventos 
            Inner Join RHEmpresas On 
              RheSocialEventos.Empresa = RHEmpresas.Empresa 
            Where 
              ( RheSocialEventos.SituacaoeSocial = '02' ) And 
              ( RheSocialEventos.LoteeSocial Is Null ) And               
              ( RheSocialEventos.RegistroExcluidoeSocial = 0 ) And 
              ( RheSocialEventos.BloqueioEventoeSocial = '1' ) And 
              ( RheSocialEventos.SituacaoProceSocial Is Null) And  
              ( RheSocialEventos.TipoEventoeSocial = ( 
                  Select 
                    TOP ( 1 ) A.TipoEventoeSocial 
                  From 
                    RheSocialEventos A 
                  Where 
                    ( A.SituacaoeSocial = '02' ) And 
                    ( A.LoteeSocial Is Null ) And                     
                    ( A.RegistroExcluidoeSocial = 0 ) And 
                    ( A.SituacaoProceSocial Is Null) And  
                    ( A.BloqueioEventoeSocial = '1' ) 
                  Order By 
                    A.PrioridadeEventoeSocial  
                ) 
              )
        ";
            }
            else if (ServicoDeDados.TipoBancoDeDados == EnumeradorDeBancoDeDados.Oracle)
            {
                // Oracle lacks TOP, so the type subquery first sorts by priority in an inline view
                // and then keeps RowNum <= 1. The outer RowNum <= {0} limits the number of events
                // returned.
                Comando = @"
            Select 
              RheSocialEventos.EventoeSocial, 
              RheSocialEventos.TipoEventoeSocial, 
              RhEmpresas.TipoInscrEmpregador, 
              RhEmpresas.InscricaoEmpregador,
              RHEmpresas.Empresa 
            From 
              RheSocialEventos 
            Inner Join RhEmpresas On 
              RheSocialEventos.Empresa = RhEmpresas.Empresa 
            Where 
              ( RheSocialEventos.SituacaoeSocial = '02' ) And 
              ( RheSocialEventos.LoteeSocial Is Null ) And               
              ( RheSocialEventos.RegistroExcluidoeSocial = 0 ) And 
              ( RheSocialEventos.BloqueioEventoeSocial = '1' ) And 
              ( RheSocialEventos.SituacaoProceSocial Is Null) And
              ( RheSocialEventos.TipoEventoeSocial = ( 
                  Select 
                    TipoEventoeSocial 
                  From 
                    ( 
                      Select 
                        A.TipoEventoeSocial 
                      From 
                        RheSocialEventos A 
                      Where 
                        ( A.SituacaoeSocial = '02' ) And 
                        ( A.LoteeSocial Is Null ) And                         
                        ( A.RegistroExcluidoeSocial = 0 ) And 
                        ( A.SituacaoProceSocial Is Null) And
                        ( A.BloqueioEventoeSocial = '1' ) 
                      Order By 
                        A.PrioridadeEventoeSocial  
                    ) 
                  Where 
                    RowNum <= 1 
                ) 
              ) And 
              RowNum <= {0}
        ";
            }
            else if (ServicoDeDados.TipoBancoDeDados == EnumeradorDeBancoDeDados.Firebird)
            {
                // This mirrors the SQL Server query using Firebird's First n syntax, both for the
                // outer limit and for the priority subquery.
                Comando = @"
            Select 
              First {0} RheSocialEventos.EventoeSocial, 
              RheSocialEventos.TipoEventoeSocial, 
              RhEmpresas.TipoInscrEmpregador, 
              RhEmpresas.InscricaoEmpregador,
              RHEmpresas.Empresa 
            From 
              RheSocialEventos 
            Inner Join RhEmpresas On 
              RheSocialEventos.Empresa = RhEmpresas.Empresa 
            Where 
              ( RheSocialEventos.SituacaoeSocial = '02' ) And 
              ( RheSocialEventos.LoteeSocial Is Null ) And               
              ( RheSocialEventos.RegistroExcluidoeSocial = 0 ) And 
              ( RheSocialEventos.BloqueioEventoeSocial = '1' ) And 
              ( RheSocialEventos.SituacaoProceSocial Is Null) And
              ( RheSocialEventos.TipoEventoeSocial = ( 
                  Select 
                    First 1 A.TipoEventoeSocial 
                  From 
                    RheSocialEventos A 
                  Where 
                    ( A.SituacaoeSocial = '02' ) And 
                    ( A.LoteeSocial Is Null ) And
                    ( A.RegistroExcluidoeSocial = 0 ) And 
                    ( A.SituacaoProceSocial Is Null) And
                    ( A.BloqueioEventoeSocial = '1' ) 
                  Order By 
                    A.PrioridadeEventoeSocial 
                ) 
              )
        ";
            }
            // The package size is inserted into the SQL text itself, not passed as a parameter,
            // because the row-limit clauses take a literal number. Example: a size of 50 produces
            // Top ( 50 ).
            Comando = string.Format(Comando, _configuracaoDaAplicacao.AppSettings.TamanhoDoPacoteDeEventos);
            DataTable TabelaDeEventos = ServicoDeDados.ExecutarConsulta(Comando);
            // No pending rows means no batch is created and null is returned.
            if (TabelaDeEventos != null && TabelaDeEventos.Rows.Count > 0)
            {
                // The first row decides the company of the batch. Example: with a package size of
                // 50, a result of 30 rows for the company in the first row and 20 rows for another
                // company gives a batch of 30 events. The other 20 stay pending.
                string Empresa = TabelaDeEventos.Rows[0].Campo<string>("Empresa");
                var Transmissor = _servicoDeInformacoesComuns.ObterTransmissor(Empresa, TabelaDeEventos.Rows[0].Campo<string>("InscricaoEmpregador"), TabelaDeEventos.Rows[0].Campo<int>("TipoInscrEmpregador"));
                // Employer and transmitter identification come from the common-information
                // service, using the first row's company, inscription and inscription type. Grupo
                // is read from the GrupoDeEventoAttribute on the first row's event type. Because
                // every row shares that type, the group applies to the whole batch.
                Lote Lote = new Lote()
                {
                    IdentificaoEmpregador = new IdentificaoDoReponsavel()
                    {
                        TipoInscricao = TabelaDeEventos.Rows[0].Campo<int>("TipoInscrEmpregador"),
                        NumeroInscricao = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Empresa, TabelaDeEventos.Rows[0].Campo<int>("TipoInscrEmpregador"), TabelaDeEventos.Rows[0].Campo<string>("InscricaoEmpregador"))
                    },
                    IdentificaoTransmissor = new IdentificaoDoReponsavel()
                    {
                        NumeroInscricao = Transmissor.NumeroInscricao,
                        TipoInscricao = Transmissor.TipoInscricao
                    },
                    SituacaoLoteeSocial = EnumeradorDeSituacaoDoLote.EmProcessamento,
                    Grupo = TabelaDeEventos.Rows[0].Campo<string>("TipoEventoeSocial").ObterEnumeradorPeloValor<EnumeradorDeTipoDeEventoeSocial>().ObterAtributo<GrupoDeEventoAttribute>().FirstOrDefault().Grupo,
                    Eventos = new List<EventoDoLote>()
                };
                foreach (DataRow LinhaEventos in TabelaDeEventos.Rows)
                {
                    // Rows belonging to other companies are skipped. They keep a null LoteeSocial
                    // and remain eligible for a later call.
                    if (Empresa == LinhaEventos.Campo<string>("Empresa"))
                    {
                        var EventoDoLote = new EventoDoLote()
                        {
                            LoteeSocial = Lote.LoteeSocial,
                            Evento = new Evento()
                            {
                                Empresa = LinhaEventos.Campo<string>("Empresa"),
                                EventoeSocial = LinhaEventos.Campo<string>("EventoeSocial"),
                                TipoEventoeSocial = LinhaEventos.Campo<string>("TipoEventoeSocial").ObterEnumeradorPeloValor<EnumeradorDeTipoDeEventoeSocial>()
                            }
                        };
                        Lote.Eventos.Add(EventoDoLote);
                    }
                }
                return Lote;
            }
            return null;
        }

        /// <summary>
        /// Handles the response to sending a batch. Only the two "received" codes cause any writes:
        /// the batch is inserted as EmProcessamento with its protocol and reception data, and each
        /// of its events is marked Transmitido and linked to the new key. Any other response code
        /// writes nothing, and the events stay pending.
        /// </summary>
        public void PersistirRetornoDoEnvioDoLote(Lote Lote, Dominio.Base.Lotes.EntidadesDoeSocial.RetornoEnvioLoteEventos retorno)
        {
            // cdResposta is converted to EnumeradorDeRespostaEnvioDoLote by value. Below, the same
            // raw code is also stored as text in Lote.CodigoResposta.
            EnumeradorDeRespostaEnvioDoLote CodigoResposta = retorno.retornoEnvioLoteEventos.status.cdResposta.ObterEnumeradorPeloValor<EnumeradorDeRespostaEnvioDoLote>();
            switch (CodigoResposta)
            {
                case EnumeradorDeRespostaEnvioDoLote.LoteRecebidoComSucesso:
                case EnumeradorDeRespostaEnvioDoLote.LoteRecebidoComAdvertencias:
                    Lote.CodigoResposta = Convert.ToString(retorno.retornoEnvioLoteEventos.status.cdResposta);
                    Lote.DescricaoResposta = retorno.retornoEnvioLoteEventos.status.descResposta;
                    Lote.NrProtocoloeSocial = retorno.retornoEnvioLoteEventos.dadosRecepcaoLote.protocoloEnvio;
                    Lote.DataHoraRecepcao = retorno.retornoEnvioLoteEventos.dadosRecepcaoLote.dhRecepcao;
                    Lote.VersaoDoAplicativoRecepcao = retorno.retornoEnvioLoteEventos.dadosRecepcaoLote.versaoAplicativoRecepcao;
                    // The protocol number set just above, together with this situation, is what
                    // makes the batch eligible for ObterLoteEmProcessamento.
                    Lote.SituacaoLoteeSocial = EnumeradorDeSituacaoDoLote.EmProcessamento;
                    // An estimate of zero puts TempoEstimadoConsulta at the current moment.
                    // Example: if it is set at 10:00:00, it equals 10:00:00, so the next polling
                    // call can pick up the batch at once.
                    Lote.TempoEstimadoConclusao = 0;
                    Lote.TempoEstimadoConsulta = DateTime.Now.AddSeconds(Lote.TempoEstimadoConclusao.Value);
                    // The insert must run before the loop below, because it generates the
                    // LoteeSocial that each event record is given.
                    this.Inserir(Lote);
                    foreach (var Evento in Lote.Eventos)
                    {
                        // The service is created per event type, and its ObterPorId and Editar are
                        // resolved at run time through dynamic. The factory returning null means
                        // that type has no service, and the method stops with an exception.
                        dynamic Servico = ObjectFactory.GetInstance<IFabricaDeServico>().CriarInstancia(Evento.Evento.TipoEventoeSocial);
                        if (Servico == null)
                        {
                            throw new Exception("Evento " + Lote.Eventos[0].Evento.TipoEventoeSocial.ObterValorDoEnumerador() + " não implementado.");
                        }
                        // Each event is loaded through its own service and then saved back, so the
                        // situation change goes through that service's Editar. A missing event
                        // raises an exception; events that were already updated and the inserted
                        // batch are not undone by this method.
                        dynamic EventoEncontrado = Servico.ObterPorId(Evento.Evento.EventoeSocial);
                        if (EventoEncontrado == null)
                        {
                            throw new Exception("Evento " + Evento.Evento.EventoeSocial + " não encontrado.");
                        }
                        EventoEncontrado.SituacaoeSocial = EnumeradorDeSituacaoeSocial.Transmitido;
                        EventoEncontrado.LoteeSocial = Lote.LoteeSocial;
                        Servico.Editar(EventoEncontrado);
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies the processing result of a batch. The two "processed" codes mark the batch
        /// Processado, store the batch occurrences and store every per-event return. "Awaiting
        /// processing" only pushes back the next polling time. Any other code writes nothing, so
        /// the batch keeps its stored situation and polling time.
        /// </summary>
        public void PersistirRetornoDoProcessamentoDoLote(Lote Lote, RetornoProcessamentoLote retorno)
        {
            // The batch status code is converted to EnumeradorDeRespostaProcessamentoDoLote by
            // value, and the switch below selects the branch from it.
            EnumeradorDeRespostaProcessamentoDoLote CodigoResposta = retorno.retornoProcessamentoLoteEventos.status.cdResposta.ObterEnumeradorPeloValor<EnumeradorDeRespostaProcessamentoDoLote>();
            switch (CodigoResposta)
            {
                case EnumeradorDeRespostaProcessamentoDoLote.LoteProcessadoComAdvertencias:
                case EnumeradorDeRespostaProcessamentoDoLote.LoteProcessadoComSucesso:
                    Lote.CodigoResposta = Convert.ToString(retorno.retornoProcessamentoLoteEventos.status.cdResposta);
                    Lote.DescricaoResposta = retorno.retornoProcessamentoLoteEventos.status.descResposta;
                    Lote.VersaoAplicativoProcessamento = retorno.retornoProcessamentoLoteEventos.dadosProcessamentoLote.versaoAplicativoProcessamentoLote;
                    Lote.SituacaoLoteeSocial = EnumeradorDeSituacaoDoLote.Processado;
                    // The service's estimate in seconds is both stored and added to the current
                    // time. Example: an estimate of 45 at 10:00:00 gives a TempoEstimadoConsulta
                    // of 10:00:45.
                    Lote.TempoEstimadoConclusao = retorno.retornoProcessamentoLoteEventos.status.tempoEstimadoConclusao;
                    Lote.TempoEstimadoConsulta = DateTime.Now.AddSeconds(retorno.retornoProcessamentoLoteEventos.status.tempoEstimadoConclusao);
                    // Editar runs before the occurrences and events are written. It updates the
                    // existing row matched by LoteeSocial, which is why the Lote must be the one
                    // loaded by ObterPorId.
                    this.Editar(Lote);
                    // Each batch occurrence is inserted as a new row with a generated key, so
                    // processing the same result twice would store duplicate occurrences.
                    foreach (var Ocorrencia in retorno.retornoProcessamentoLoteEventos.status.ocorrencias)
                    {
                        this.InserirOcorrenciaLote(new OcorrenciaDoLote()
                        {
                            LoteeSocial = Lote.LoteeSocial,
                            CodigoOcorrenciaLote = Convert.ToString(Ocorrencia.codigo),
                            DescricaoOcorrenciaLote = Ocorrencia.descricao,
                            LocalizacaoOcorrenciaLote = Ocorrencia.localizacao,
                            TipoOcorrenciaLote = Ocorrencia.tipo.ObterEnumeradorPeloValor<EnumeradorDeTipoDeOcorrencia>()
                        });
                    }
                    foreach (var EventoDeLote in retorno.retornoProcessamentoLoteEventos.retornoEventos.evento)
                    {
                        // Each event's return arrives as an XML node. Its OuterXml is turned into
                        // a RetornoEvento object by the XML service before it is persisted, and
                        // EventoDeLote.Id is used as the event id.
                        var RetornoEvento = ObjectFactory.GetInstance<IServicoDeXmlDoeSocial>().GerarObjeto<RetornoEvento>(EventoDeLote.retornoEvento.OuterXml);
                        this.PersistirRetornoDoProcessamentoDoEvento(Lote, EventoDeLote.Id, RetornoEvento);
                    }
                    break;
                // The batch is still waiting on the remote side. It stays EmProcessamento with a
                // new TempoEstimadoConsulta, so ObterLoteEmProcessamento skips it until that time
                // is reached.
                case EnumeradorDeRespostaProcessamentoDoLote.LoteAguardandoProcessamento:
                    Lote.CodigoResposta = Convert.ToString(retorno.retornoProcessamentoLoteEventos.status.cdResposta);
                    Lote.DescricaoResposta = retorno.retornoProcessamentoLoteEventos.status.descResposta;
                    Lote.TempoEstimadoConclusao = retorno.retornoProcessamentoLoteEventos.status.tempoEstimadoConclusao;
                    Lote.TempoEstimadoConsulta = DateTime.Now.AddSeconds(retorno.retornoProcessamentoLoteEventos.status.tempoEstimadoConclusao);
                    Lote.SituacaoLoteeSocial = EnumeradorDeSituacaoDoLote.EmProcessamento;
                    this.Editar(Lote);
                    break;
            }
        }

        /// <summary>
        /// Stores one event's processing return and updates the event itself. It inserts the
        /// RHeSocialLoteEventos row, inserts one occurrence row per reported occurrence, and then
        /// sets the event's situation through its type-specific service according to the response
        /// code.
        /// </summary>
        protected void PersistirRetornoDoProcessamentoDoEvento(Lote Lote, string IdDoEvento, RetornoEvento Retorno)
        {
            // Only the event id is known here, so the nested Evento carries just EventoeSocial.
            // That is enough for InserirEvento, which reads the id and not the company or type.
            var EventoDoLote = new EventoDoLote()
            {
                LoteeSocial = Lote.LoteeSocial,
                Evento = new Evento() { EventoeSocial = IdDoEvento },
                CodigoResposta = Retorno.retornoEvento.processamento.cdResposta.ObterEnumeradorPeloValor<EnumeradorDeRespostaProcessamentoDoEvento>(),
                DescricaoResposta = Retorno.retornoEvento.processamento.descResposta,
                DataHoraProcessamento = Retorno.retornoEvento.processamento.dhProcessamento,
                VersaoAplicativoProcessamento = Retorno.retornoEvento.processamento.versaoAppProcessamento,
                DataHoraRecepcao = Retorno.retornoEvento.recepcao.dhRecepcao,
                TipoAmbienteRecepcao = Retorno.retornoEvento.recepcao.tpAmb.ObterEnumeradorPeloValor<EnumeradorDeTipoDeAmbienteDeRecepcao>(),
                VersaoAplicativoRecepcao = Retorno.retornoEvento.recepcao.versaoAppRecepcao,
            };
            // The return row is inserted before the occurrences. The occurrences reuse the same
            // LoteeSocial and EventoeSocial pair as their key.
            this.InserirEvento(EventoDoLote);
            foreach (var Ocorrencia in Retorno.retornoEvento.processamento.ocorrencias)
            {
                var OcorrenciaDoEvento = new OcorrenciaDoEvento()
                {
                    LoteeSocial = Lote.LoteeSocial,
                    EventoeSocial = EventoDoLote.Evento.EventoeSocial,
                    CodigoOcorrenciaLote = Convert.ToString(Ocorrencia.codigo),
                    DescricaoOcorrenciaLote = Ocorrencia.descricao,
                    LocalizacaoOcorrenciaLote = Ocorrencia.localizacao,
                    TipoOcorrenciaLote = Ocorrencia.tipo.ObterEnumeradorPeloValor<EnumeradorDeTipoDeOcorrencia>()
                };
                this.InserirOcorrenciaLoteDeEvento(OcorrenciaDoEvento);
            }

            // The service is chosen from the type of the batch's first event and not from this
            // event. ObterNovoLote builds each batch from a single event type, so that one type
            // covers every event in the batch.
            dynamic Servico = ObjectFactory.GetInstance<IFabricaDeServico>().CriarInstancia(Lote.Eventos[0].Evento.TipoEventoeSocial);
            if (Servico == null)
            {
                throw new Exception("Evento " + Lote.Eventos[0].Evento.TipoEventoeSocial.ObterValorDoEnumerador() + " não implementado.");
            }
            // The event is looked up by the id taken from the return. If the service does not find
            // it, an exception is raised after its return row and occurrences have already been
            // inserted.
            dynamic EventoEncontrado = Servico.ObterPorId(EventoDoLote.Evento.EventoeSocial);
            if (EventoEncontrado == null)
            {
                throw new Exception("Evento " + EventoDoLote.Evento.EventoeSocial + " não encontrado.");
            }
            // The event response code is converted by value, as it was for CodigoResposta above,
            // and decides the final state of the event.
            switch (Retorno.retornoEvento.processamento.cdResposta.ObterEnumeradorPeloValor<EnumeradorDeRespostaProcessamentoDoEvento>())
            {
                // Plain success marks the event transmitted and accepted, and keeps both the batch
                // link and the receipt number from the return.
                case EnumeradorDeRespostaProcessamentoDoEvento.Sucesso:
                    EventoEncontrado.SituacaoeSocial = EnumeradorDeSituacaoeSocial.Transmitido;
                    EventoEncontrado.SituacaoProcessamentoeSocial = EnumeradorDeSituacaoProcessamentoeSocial.Aceito;
                    EventoEncontrado.LoteeSocial = Lote.LoteeSocial;
                    EventoEncontrado.NumeroReciboeSocial = Retorno.retornoEvento.recibo.nrRecibo;
                    break;
                // Success with warnings is also accepted and keeps the receipt, but the event's
                // situation becomes Advertencia rather than Transmitido.
                case EnumeradorDeRespostaProcessamentoDoEvento.SucessoComAdvertencia:
                    EventoEncontrado.SituacaoeSocial = EnumeradorDeSituacaoeSocial.Advertencia;
                    EventoEncontrado.SituacaoProcessamentoeSocial = EnumeradorDeSituacaoProcessamentoeSocial.Aceito;
                    EventoEncontrado.LoteeSocial = Lote.LoteeSocial;
                    EventoEncontrado.NumeroReciboeSocial = Retorno.retornoEvento.recibo.nrRecibo;
                    break;
                // Every other code, including ones not named in the enum's cases, counts as a
                // rejection and stores the response description as the inconsistency message.
                default:
                    EventoEncontrado.SituacaoeSocial = EnumeradorDeSituacaoeSocial.Erro;
                    EventoEncontrado.SituacaoProcessamentoeSocial = EnumeradorDeSituacaoProcessamentoeSocial.Rejeitado;
                    EventoEncontrado.MensagemInconsistencia = Retorno.retornoEvento.processamento.descResposta;
                    // The batch link is cleared, so the rejected event no longer points to this
                    // batch, while its return row and occurrences stay recorded under the batch.
                    EventoEncontrado.LoteeSocial = null;
                    break;
            }
            // Editar on the type-specific service saves whichever branch was taken. Until this
            // call, the changes exist only on the loaded object.
            Servico.Editar(EventoEncontrado);
        }
    }
}
