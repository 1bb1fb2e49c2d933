/*
 * Holds the SQL text for batches and their returns: inserting and updating batch headers,
 * recording batch-level and event-level occurrences, recording and updating each event's return
 * row, and reading all of these back. Batches are keyed by LoteeSocial; event returns and event
 * occurrences by LoteeSocial plus EventoeSocial. The last six constants are SQL Server, Firebird
 * and Oracle forms of two lookups that each return at most one batch: one due for a status query,
 * and one in situation '1' still lacking a protocol number.
 */
using System;

namespace Dados.Base.Lotes.Operacoes
{
    public static class OperacoesDeLote
    {
        /// <summary>
        /// LoteeSocial is bound by the caller, not generated here, so the caller must supply a key
        /// not yet in use.
        /// </summary>
        public const String InserirLote = @"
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
        ";

        /// <summary>
        /// Assigns every column except the key, so values meant to stay must be rebound; a
        /// LoteeSocial with no row simply updates nothing.
        /// </summary>
        public const String EditarLote = @"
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
        ";

        /// <summary>
        /// The occurrence number LoteeSocialOcorrencia comes from the caller; this statement does
        /// not compute it, so numbering several occurrences of one batch falls to the calling code.
        /// </summary>
        public const String InserirOcorrenciaDoLote = @"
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
        ";

        /// <summary>
        /// Same shape as the batch occurrence insert, with EventoeSocial added to tie the
        /// occurrence to one event inside the batch.
        /// </summary>
        public const String InserirOcorrenciaDoEvento = @"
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
        ";

        /// <summary>
        /// Creates the return row for one event of a batch; HashProcessamento is not listed, so it
        /// stays at the column's default until EditarRetornoDoEvento sets it.
        /// </summary>
        public const String InserirRetornoDoEvento = @"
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
        ";

        /// <summary>
        /// Keyed by both LoteeSocial and EventoeSocial, so it touches only the return row of that
        /// event in that batch; it is the only statement here that writes HashProcessamento.
        /// </summary>
        public const String EditarRetornoDoEvento = @"
            Update
                RHeSocialLoteEventos
            Set
                CodigoResposta = :CodigoResposta,
                DescricaoResposta = :DescricaoResposta,
                TipoAmbienteRecepcao = :TipoAmbienteRecepcao,
                DataHoraRecepcao = :DataHoraRecepcao,
                VersaoAplicativoRecepcao = :VersaoAplicativoRecepcao,
                DataHoraProcessamento = :DataHoraProcessamento,
                VersaoAplicativoProcessamento = :VersaoAplicativoProcessamento,
                HashProcessamento = :HashProcessamento
            Where
                LoteeSocial = :LoteeSocial And
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Reads one batch header by key, with the same columns InserirLote writes.
        /// </summary>
        public const String RetornarLote = @"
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
        ";

        /// <summary>
        /// Same columns as RetornarLote but looked up by protocol number; the parameter is named
        /// :Protocolo rather than after the column, and if several batches share a protocol, all of
        /// them are returned.
        /// </summary>
        public const String RetornarLotePorProtocolo = @"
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
                NrProtocoloeSocial = :Protocolo
        ";

        /// <summary>
        /// LocalizacaoOcorrenciaLote comes before TipoOcorrenciaLote here, unlike in the inserts,
        /// so code reading columns by position must follow this order.
        /// </summary>
        public const String RetornarOcorrenciasDoLote = @"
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
        ";

        /// <summary>
        /// Starts from the events that point at the batch and left-joins their return rows, so an
        /// event with no return recorded yet still appears, with null response columns. For a batch
        /// of three events where only one has a return, three rows come back and two have null
        /// CodigoResposta.
        /// </summary>
        public const String RetornarEventosDoLote = @"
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
        ";

        /// <summary>
        /// Lists the occurrences recorded for one event of one batch; both keys must be bound.
        /// </summary>
        public const String RetornarOcorrenciasDoEventoDoLote = @"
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
        ";

        /// <summary>
        /// SQL Server form: picks one batch in situation '1' that has a protocol and whose
        /// estimated query time has passed or was never set. With TempoEstimadoConsulta at 10:05
        /// and :DataHoraAtual at 10:00 the batch is skipped; from 10:05 on it qualifies. There is
        /// no Order By, so which qualifying batch comes back is up to the database.
        /// </summary>
        public const String RetornarSituacaoLotesEnviadosSQLServer = @"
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

        /// <summary>
        /// Firebird form of the same lookup, using First 1.
        /// </summary>
        public const String RetornarSituacaoLotesEnviadosFirebird = @"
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

        /// <summary>
        /// Oracle form of the same lookup; Rownum &lt;= 1 in the Where clause limits it to one row.
        /// </summary>
        public const String RetornarSituacaoLotesEnviadosOracle = @"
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

        /// <summary>
        /// SQL Server form: finds one batch in situation '1' with no protocol number whose company
        /// equals :Empresa. The company is read from one event row of the batch through the
        /// correlated subquery; a batch with no events gives null there, the comparison is not
        /// true, and the batch is left out.
        /// </summary>
        public const String RetornarLoteRejeitadosSQLServer = @"
            Select Top 1
              RHeSocialLotes.LoteeSocial
            From 
              RHeSocialLotes
            Where
              (Select Top 1
                 RHeSocialEventos.Empresa 
               From 
                 RHeSocialEventos
               Where 
                 RHeSocialEventos.LoteeSocial = RHeSocialLotes.LoteeSocial
              ) = :Empresa And
              RHeSocialLotes.SituacaoLoteeSocial = '1' And
              RHeSocialLotes.NrProtocoloeSocial Is Null 
        ";

        /// <summary>
        /// Firebird form of the same lookup, using First 1 in both the outer query and the
        /// subquery.
        /// </summary>
        public const String RetornarLoteRejeitadosFirebird = @"
            Select First 1
              RHeSocialLotes.LoteeSocial
            From 
              RHeSocialLotes
            Where
              (Select First 1
                 RHeSocialEventos.Empresa 
               From 
                 RHeSocialEventos
               Where 
                 RHeSocialEventos.LoteeSocial = RHeSocialLotes.LoteeSocial
              ) = :Empresa And
              RHeSocialLotes.SituacaoLoteeSocial = '1' And
              RHeSocialLotes.NrProtocoloeSocial Is Null 
        ";

        /// <summary>
        /// Oracle form: Rownum &lt;= 1 inside the correlated subquery takes one event's company,
        /// and Rownum &lt;= 1 outside caps the result at one batch.
        /// </summary>
        public const String RetornarLoteRejeitadosOracle = @"
            Select 
              RHeSocialLotes.LoteeSocial
            From 
              RHeSocialLotes
            Where
              (Select 
                 RHeSocialEventos.Empresa 
               From 
                 RHeSocialEventos
               Where 
                 RHeSocialEventos.LoteeSocial = RHeSocialLotes.LoteeSocial And
                 Rownum <= 1
              ) = :Empresa And
              RHeSocialLotes.SituacaoLoteeSocial = '1' And
              RHeSocialLotes.NrProtocoloeSocial Is Null And
              Rownum <= 1
        ";
    }
}
