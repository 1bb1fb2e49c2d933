/*
 * Reads, updates and converts working-hour table events stored in RheSocialEventos1050 and
 * RheSocialEventos1050Intervalos. ObterPorId takes the common event data from the base repository,
 * overlays the schedule fields from one header row and appends the interval rows.
 * MapearEventoParaEventoDoeSocial assembles evtTabHorTur with shared identification data. By
 * operation type, it stores the result of the inclusion, alteration or exclusion mapper in
 * infoHorContratual.Item. Editar calls the base edit before updating the event's own table.
 */
using Dominio.Base.Extensoes;
using System;
using System.Data;
using System.Collections.Generic;
using Dominio.Horarios.Versao_2_4_01.Entidades;
using Dominio.Horarios.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.Horarios.Versao_2_4_01.Repositorios;
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;

namespace Dados.Horarios.Versao_2_4_01.Repositorios
{
    /// <summary>
    /// Binds the generic event repository to this schedule entity and its outgoing counterpart.
    /// Data access, EditarCamposBase and the configuration and shared-information services are
    /// inherited members. The overrides call the base implementation before adding their own step.
    /// </summary>
    public class RepositorioDeHorario : RepositorioDeEvento<EventoDeHorario, EventoDoeSocialDeHorario>, IRepositorioDeHorario
    {
        /// <summary>
        /// Produces the inclusion block in a single initializer. The code and validity window are
        /// formatted as year-month, entry and exit times as hour-minute, the journey length as
        /// integer text, and the flexibility flag is copied unchanged. Used only for Inclusao
        /// operations.
        /// </summary>
        private eSocialEvtTabHorTurInfoHorContratualInclusao MapearEventoParaInclusao(EventoDeHorario evento)
        {
            eSocialEvtTabHorTurInfoHorContratualInclusao inclusao = new eSocialEvtTabHorTurInfoHorContratualInclusao
            {
                ideHorContratual = new TIdeHorContratual()
                {
                    codHorContrat = evento.HorarioeSocial,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes(),
                },
                dadosHorContratual = new TDadosHorContratual()
                {
                    hrEntr = evento.HoraEntradaeSocial.FormatoHoraMinuto(),
                    hrSaida = evento.HoraSaidaeSocial.FormatoHoraMinuto(),
                    durJornada = evento.DuracaoJornadaeSocial.ToString(),
                    perHorFlexivel = evento.HorPermiteFlexibilidade,
                }
            };
            // Without intervals, horarioIntervalo stays unset instead of holding an empty list.
            // Three stored intervals give three entries in their original order, each with its
            // type converted to sbyte and its duration written as integer text.
            if (evento.Intervalos.Count > 0)
            {
                inclusao.dadosHorContratual.horarioIntervalo = new List<TDadosHorContratualHorarioIntervalo>();
                foreach (var item in evento.Intervalos)
                {
                    inclusao.dadosHorContratual.horarioIntervalo.Add(new TDadosHorContratualHorarioIntervalo()
                    {
                        tpInterv = item.TipoIntervaloeSocial.ConverterParaSByte(),
                        durInterv = item.DuracaoIntervalo.ToString(),
                        iniInterv = item.InicioIntervalo.FormatoHoraMinuto(),
                        termInterv = item.TerminoIntervalo.FormatoHoraMinuto()
                    });
                }
            }
            return inclusao;
        }
        /// <summary>
        /// Alteration repeats the identification, schedule and interval mapping of the inclusion
        /// mapper and then adds novaValidade. A change to a shared field needs to be applied in
        /// both methods.
        /// </summary>
        private eSocialEvtTabHorTurInfoHorContratualAlteracao MapearEventoParaAlteracao(EventoDeHorario evento)
        {
            eSocialEvtTabHorTurInfoHorContratualAlteracao inclusao = new eSocialEvtTabHorTurInfoHorContratualAlteracao
            {
                ideHorContratual = new TIdeHorContratual()
                {
                    codHorContrat = evento.HorarioeSocial,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes(),
                },
                dadosHorContratual = new TDadosHorContratual()
                {
                    hrEntr = evento.HoraEntradaeSocial.FormatoHoraMinuto(),
                    hrSaida = evento.HoraSaidaeSocial.FormatoHoraMinuto(),
                    durJornada = evento.DuracaoJornadaeSocial.ToString(),
                    perHorFlexivel = evento.HorPermiteFlexibilidade,
                }
            };
            if (evento.Intervalos.Count > 0)
            {
                inclusao.dadosHorContratual.horarioIntervalo = new List<TDadosHorContratualHorarioIntervalo>();
                foreach (var item in evento.Intervalos)
                {
                    inclusao.dadosHorContratual.horarioIntervalo.Add(new TDadosHorContratualHorarioIntervalo()
                    {
                        tpInterv = item.TipoIntervaloeSocial.ConverterParaSByte(),
                        durInterv = item.DuracaoIntervalo.ToString(),
                        iniInterv = item.InicioIntervalo.FormatoHoraMinuto(),
                        termInterv = item.TerminoIntervalo.FormatoHoraMinuto()
                    });
                }
            }
            // When NovaValidadeIni has a value, fimValid is formatted only if NovaValidadeFim also
            // has one, and is null otherwise. For example, a stored start with an empty end gives
            // a period with only iniValid. Without NovaValidadeIni, novaValidade is explicitly
            // null.
            if (evento.NovaValidadeIni != null)
            {
                inclusao.novaValidade = new TPeriodoValidade()
                {
                    iniValid = evento.NovaValidadeIni.FormatoAnoMes(),
                    fimValid = evento.NovaValidadeFim != null ? evento.NovaValidadeFim.FormatoAnoMes() : null
                };
            }
            else
            {
                inclusao.novaValidade = null;
            }
            return inclusao;
        }
        /// <summary>
        /// Exclusion identifies the schedule and the validity window to remove and carries no
        /// schedule data or intervals.
        /// </summary>
        private eSocialEvtTabHorTurInfoHorContratualExclusao MapearEventoParaExclusao(EventoDeHorario evento)
        {
            eSocialEvtTabHorTurInfoHorContratualExclusao exclusao = new eSocialEvtTabHorTurInfoHorContratualExclusao
            {
                ideHorContratual = new TIdeHorContratual()
                {
                    codHorContrat = evento.HorarioeSocial,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes()
                }
            };
            return exclusao;
        }

        #region Métodos sobrescritos

        /// <summary>
        /// Overlays the schedule fields and intervals of EventoeSocial onto the entity loaded by
        /// the base repository and returns that same instance.
        /// </summary>
        public override EventoDeHorario ObterPorId(string EventoeSocial)
        {
            EventoDeHorario retorno = base.ObterPorId(EventoeSocial);
            //Carregar os dados do banco
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Only the first row is used. Rows[0] throws IndexOutOfRangeException when the event
            // has no row in RheSocialEventos1050.
            DataRow registro = ServicoDeDados.ExecutarConsulta(
           @"
            Select
                HorarioeSocial,
                InicioValidade,
                TerminoValidade,
                HoraEntradaeSocial,
                HoraSaidaeSocial,
                DuracaoJornadaeSocial,
                HorPermiteFlexibilidade,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1050
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];
            // End date and new-validity dates are read as nullable, so they may be empty. Hours
            // and journey length are read as int, and the flexibility flag as text.
            retorno.HorarioeSocial = registro.Campo<string>("HorarioeSocial");
            retorno.InicioValidade = registro.Campo<DateTime>("InicioValidade");
            retorno.TerminoValidade = registro.Campo<DateTime?>("TerminoValidade");
            retorno.HoraEntradaeSocial = registro.Campo<int>("HoraEntradaeSocial");
            retorno.HoraSaidaeSocial = registro.Campo<int>("HoraSaidaeSocial");
            retorno.DuracaoJornadaeSocial = registro.Campo<int>("DuracaoJornadaeSocial");
            retorno.HorPermiteFlexibilidade = registro.Campo<string>("HorPermiteFlexibilidade");
            retorno.NovaValidadeIni = registro.Campo<DateTime?>("NovaValidadeIni");
            retorno.NovaValidadeFim = registro.Campo<DateTime?>("NovaValidadeFim");

            //Carregar os intervalos do banco
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // The interval rows are matched by the same event id, which is registered again just
            // before this query. The query may return no rows.
            var listaIntervalos = ServicoDeDados.ExecutarConsulta(
           @"
            Select
                TipoIntervaloeSocial,
                DuracaoIntervalo,
                InicioIntervalo,
                TerminoIntervalo
            From
                RheSocialEventos1050Intervalos
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;
            // Each row adds one interval to retorno.Intervalos, appended after any intervals
            // already there. Start and end are read as int?, and type and duration as non-nullable
            // values.
            if (listaIntervalos != null && listaIntervalos.Count > 0)
            {
                foreach (DataRow registroIntervalo in listaIntervalos)
                {
                    retorno.Intervalos.Add(new EventoDeHorarioIntervalo
                    {
                        TipoIntervaloeSocial = registroIntervalo.Campo<string>("TipoIntervaloeSocial"),
                        DuracaoIntervalo = registroIntervalo.Campo<int>("DuracaoIntervalo"),
                        InicioIntervalo = registroIntervalo.Campo<int?>("InicioIntervalo"),
                        TerminoIntervalo = registroIntervalo.Campo<int?>("TerminoIntervalo")
                    });
                }
            }
            return retorno;
        }

        /// <summary>
        /// The base edit runs first, and then EditarCamposBase updates this event's table, named
        /// here as RHeSocialEventos1050.
        /// </summary>
        public override void Editar(EventoDeHorario Evento)
        {
            base.Editar(Evento);
            //Editar os dados da tabela "RheSocialEventos1050".
            EditarCamposBase(Evento, "RHeSocialEventos1050");
        }

        #endregion
        #region Métodos para converter a Entidade de Banco para a Entidade de eSocial

        /// <summary>
        /// Fills the header for every operation from the event id, application settings and the
        /// shared-information service. infoHorContratual starts empty and only receives Item in the
        /// branches below.
        /// </summary>
        public override EventoDoeSocialDeHorario MapearEventoParaEventoDoeSocial(EventoDeHorario Evento)
        {
            EventoDoeSocialDeHorario evento = new EventoDoeSocialDeHorario
            {
                evtTabHorTur = new eSocialEvtTabHorTur
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro()
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor(),
                    },
                    ideEmpregador = new TEmpregador()
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador),
                    },
                    infoHorContratual = new eSocialEvtTabHorTurInfoHorContratual()
                }
            };
            // Exactly one mapper runs for Inclusao, Alteracao or Exclusao. Any other operation
            // value leaves Item unset and returns the header alone.
            try
            {
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    //Mapear dados de inclusão        
                    evento.evtTabHorTur.infoHorContratual.Item = MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    //Mapear dados de alteração        
                    evento.evtTabHorTur.infoHorContratual.Item = MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    //Mapear dados de exclusão        
                    evento.evtTabHorTur.infoHorContratual.Item = MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception ex)
            {
                // The rethrown exception names the operation description and the event id and
                // keeps the original failure as its inner exception, so the mapper that failed can
                // still be found.
                throw new Exception($"Erro ao mapear {Evento.TipoOperacaoeSocial.ObterDescricao()} do evento S-1050 - Tabela de Horários/Turnos de Trabalho. EventoeSocial: {Evento.EventoeSocial}.", ex);
            }
            return evento;
        }

        #endregion
    }
}
