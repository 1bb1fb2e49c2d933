/*
 * Holds the SQL text for the base event table as string constants: one lookup of a single event
 * joined with its company, one update that rewrites the status columns of an event in a table
 * named at run time, and three forms of the pending-event query. Statements use colon-prefixed
 * named parameters, so the executing code must bind them by those names. The three pending-event
 * forms share the same filters and differ only in how each database limits rows.
 */
using System;

namespace Dados.Base.Eventos.Operacoes
{
    public static class OperacoesDeEvento
    {
        /// <summary>
        /// Table name as text; the statements below spell it both RHeSocialEventos and
        /// RheSocialEventos, so a rename must touch every spelling.
        /// </summary>
        public const String TabelaDoEventoBase = "RheSocialEventos";

        /// <summary>
        /// Returns the row of the event whose EventoeSocial matches, with the employer inscription
        /// type and number taken from RHEmpresas. Because the join is inner, an event whose Empresa
        /// has no RHEmpresas row yields no row at all rather than a row with null employer columns.
        /// The two MensagemInconsistencia columns written by the update below are not read here.
        /// </summary>
        public const String ConsultaDeTabelaDeEventoBase = @"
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
        ";

        /// <summary>
        /// The {0} placeholder must be replaced with a table name, for example through
        /// String.Format, before the text is run; the text holds no other braces, so formatting
        /// leaves the rest intact. All fourteen listed columns are assigned, so the caller must
        /// bind every one of them plus EventoeSocial, passing current values for columns it means
        /// to keep. Empresa is not in the Set list and cannot change through this statement.
        /// </summary>
        public const String EditarTabelaDeEventosBase = @"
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
        ";

        /// <summary>
        /// SQL Server form: Top ( {0} ) caps the row count, so {0} must be formatted in as a
        /// positive integer. The subquery applies the same filters as the outer query and returns
        /// the type of the pending event with the lowest PrioridadeEventoeSocial, so every row
        /// returned shares one event type. If pending types have priorities 1 and 3, only
        /// priority-1 events come back, up to {0} of them. Neither query filters by company, so
        /// rows can span several Empresa values.
        /// </summary>
        public const String ConsultarEventosNaoEnviadosSQLServer = @"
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

        /// <summary>
        /// Oracle form: lacking Top, the ordered subquery is wrapped and RowNum &lt;= 1 is applied
        /// outside it, after the ordering, to take the highest-priority type; RowNum &lt;= {0} on
        /// the outer query caps the rows. The outer query has no Order By, so which events of that
        /// type fill the cap is left to the database.
        /// </summary>
        public const String ConsultarEventosNaoEnviadosOracle = @"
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

        /// <summary>
        /// Firebird form, with First {0} for the cap and First 1 for the type lookup; filters and
        /// result columns match the other two forms.
        /// </summary>
        public const String ConsultarEventosNaoEnviadosFirebird = @"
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
}
