/*
 * Loads an S-1050 working-hours event and its list of intervals from two tables, then converts it
 * into the eSocial object tree for that event. ObterPorId takes the entity from the base
 * repository and fills the schedule fields from one RheSocialEventos1050 row. It then appends one
 * interval per row of RheSocialEventos1050Intervalos. MapearEventoParaEventoDoeSocial builds the
 * shared header and picks the inclusion, alteration or exclusion mapper from TipoOperacaoeSocial.
 * Inclusion and alteration build the same identification, schedule and interval blocks, and
 * alteration adds the optional new validity. Editar runs the base update and then EditarCamposBase
 * for the 1050 table.
 */
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.Extensoes;
using Dominio.Horarios.Versao_2_2_02.Entidades;
using Dominio.Horarios.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Horarios.Versao_2_2_02.Repositorios;
using System;
using System.Collections.Generic;
using System.Data;

namespace Dados.Horarios.Versao_2_2_02.Repositorios
{
    public class RepositorioDeHorario : RepositorioDeEvento<EventoDeHorario, EventoDoeSocialDeHorario>, IRepositorioDeHorario
    {
        #region MapearDoEventoParaEventoDoeSocial

        /// <summary>
        /// Identification holds the schedule code and validity dates through FormatoAnoMes. Entry
        /// and exit times are integers passed through FormatoHoraMinuto. The journey duration is
        /// sent as decimal text, so 480 becomes "480".
        /// </summary>
        private eSocialEvtTabHorTurInfoHorContratualInclusao MapearEventoParaInclusao(EventoDeHorario evento)
        {
            eSocialEvtTabHorTurInfoHorContratualInclusao infoHorContratual = new eSocialEvtTabHorTurInfoHorContratualInclusao();
            infoHorContratual.ideHorContratual = new TIdeHorContratual()
            {
                codHorContrat = evento.HorarioeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            infoHorContratual.dadosHorContratual = new TDadosHorContratual()
            {
                hrEntr = evento.HoraEntradaeSocial.FormatoHoraMinuto(),
                hrSaida = evento.HoraSaidaeSocial.FormatoHoraMinuto(),
                durJornada = evento.DuracaoJornadaeSocial.ToString(),
                perHorFlexivel = evento.HorPermiteFlexibilidade
            };

            // horarioIntervalo is assigned only when there is at least one interval. With zero
            // intervals it stays as TDadosHorContratual's constructor left it, rather than
            // becoming an empty list.
            if (evento.Intervalos.Count > 0)
            {
                infoHorContratual.dadosHorContratual.horarioIntervalo = new List<TDadosHorContratualHorarioIntervalo>();

                foreach (EventoDeHorarioIntervalo intervalo in evento.Intervalos)
                {
                    // The interval type is held as a string and converted with ConverterParaSByte.
                    // Start and end are nullable ints through FormatoHoraMinuto. The duration is a
                    // required int written with ToString.
                    infoHorContratual.dadosHorContratual.horarioIntervalo.Add(new TDadosHorContratualHorarioIntervalo()
                    {
                        tpInterv = intervalo.TipoIntervaloeSocial.ConverterParaSByte(),
                        durInterv = intervalo.DuracaoIntervalo.ToString(),
                        iniInterv = intervalo.InicioIntervalo.FormatoHoraMinuto(),
                        termInterv = intervalo.TerminoIntervalo.FormatoHoraMinuto()
                    });
                }
            }

            return infoHorContratual;
        }

        /// <summary>
        /// Builds the same identification, schedule data and interval blocks as the inclusion
        /// mapper, so a change to either copy must be repeated in the other.
        /// </summary>
        private eSocialEvtTabHorTurInfoHorContratualAlteracao MapearEventoParaAlteracao(EventoDeHorario evento)
        {
            eSocialEvtTabHorTurInfoHorContratualAlteracao infoHorContratual = new eSocialEvtTabHorTurInfoHorContratualAlteracao();
            infoHorContratual.ideHorContratual = new TIdeHorContratual()
            {
                codHorContrat = evento.HorarioeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            infoHorContratual.dadosHorContratual = new TDadosHorContratual()
            {
                hrEntr = evento.HoraEntradaeSocial.FormatoHoraMinuto(),
                hrSaida = evento.HoraSaidaeSocial.FormatoHoraMinuto(),
                durJornada = evento.DuracaoJornadaeSocial.ToString(),
                perHorFlexivel = evento.HorPermiteFlexibilidade
            };

            if (evento.Intervalos.Count > 0)
            {
                infoHorContratual.dadosHorContratual.horarioIntervalo = new List<TDadosHorContratualHorarioIntervalo>();

                foreach (EventoDeHorarioIntervalo intervalo in evento.Intervalos)
                {
                    infoHorContratual.dadosHorContratual.horarioIntervalo.Add(new TDadosHorContratualHorarioIntervalo()
                    {
                        tpInterv = intervalo.TipoIntervaloeSocial.ConverterParaSByte(),
                        durInterv = intervalo.DuracaoIntervalo.ToString(),
                        iniInterv = intervalo.InicioIntervalo.FormatoHoraMinuto(),
                        termInterv = intervalo.TerminoIntervalo.FormatoHoraMinuto()
                    });
                }
            }

            // A new period is sent only when NovaValidadeIni has a value, so an end date alone is
            // dropped. A start with a null end still yields a period.
            infoHorContratual.novaValidade = evento.NovaValidadeIni == null ? null : new TPeriodoValidade()
            {
                iniValid = evento.NovaValidadeIni.FormatoAnoMes(),
                fimValid = evento.NovaValidadeFim.FormatoAnoMes()
            };

            return infoHorContratual;
        }

        /// <summary>
        /// Exclusion needs only the schedule code and the validity period being removed.
        /// </summary>
        private eSocialEvtTabHorTurInfoHorContratualExclusao MapearEventoParaExclusao(EventoDeHorario evento)
        {
            return new eSocialEvtTabHorTurInfoHorContratualExclusao()
            {
                ideHorContratual = new TIdeHorContratual()
                {
                    codHorContrat = evento.HorarioeSocial,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes()
                }
            };
        }

        #endregion

        #region Inclusão/Alteração de Eventos

        public override EventoDeHorario ObterPorId(string EventoeSocial)
        {
            // The common fields come from the base. The schedule fields and intervals are added to
            // this same instance.
            var evento = base.ObterPorId(EventoeSocial);

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // The first row is taken without checking the count, so an unknown EventoeSocial makes
            // Rows[0] throw.
            DataRow evtRow = ServicoDeDados.ExecutarConsulta(@"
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

            evento.HorarioeSocial = evtRow.Campo<string>("HorarioeSocial");
            evento.InicioValidade = evtRow.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = evtRow.Campo<DateTime?>("TerminoValidade");
            // Times and duration stay integers on the entity. They become text only in the
            // mappers.
            evento.HoraEntradaeSocial = evtRow.Campo<int>("HoraEntradaeSocial");
            evento.HoraSaidaeSocial = evtRow.Campo<int>("HoraSaidaeSocial");
            evento.DuracaoJornadaeSocial = evtRow.Campo<int>("DuracaoJornadaeSocial");
            evento.HorPermiteFlexibilidade = evtRow.Campo<string>("HorPermiteFlexibilidade");
            evento.NovaValidadeIni = evtRow.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = evtRow.Campo<DateTime?>("NovaValidadeFim");

            // The parameter is added again for the intervals query, which uses the same
            // :EventoeSocial placeholder.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            DataRowCollection intervalosRows = ServicoDeDados.ExecutarConsulta(@"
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

            // Zero rows add nothing, and the mappers later skip horarioIntervalo for an empty
            // list. Rows are appended in whatever order the query returns them, since it has no
            // ORDER BY.
            if ((intervalosRows != null) && (intervalosRows.Count > 0))
            {
                foreach (DataRow intervaloRow in intervalosRows)
                {
                    evento.Intervalos.Add(new EventoDeHorarioIntervalo()
                    {
                        TipoIntervaloeSocial = intervaloRow.Campo<string>("TipoIntervaloeSocial"),
                        DuracaoIntervalo = intervaloRow.Campo<int>("DuracaoIntervalo"),
                        InicioIntervalo = intervaloRow.Campo<int?>("InicioIntervalo"),
                        TerminoIntervalo = intervaloRow.Campo<int?>("TerminoIntervalo")
                    });
                }
            }

            return evento;
        }

        public override void Editar(EventoDeHorario Evento)
        {
            base.Editar(Evento);

            // Runs after the base update, passing the table name for this event type.
            EditarCamposBase(Evento, "RHeSocialEventos1050");
        }

        #endregion

        #region Processar Eventos

        public override EventoDoeSocialDeHorario MapearEventoParaEventoDoeSocial(EventoDeHorario Evento)
        {
            // The header reuses EventoeSocial as Id. It takes tpAmb and procEmi from settings, and
            // verProc and nrInsc from the common-information service.
            EventoDoeSocialDeHorario doEvento = new EventoDoeSocialDeHorario()
            {
                evtTabHorTur = new eSocialEvtTabHorTur()
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro()
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor()
                    },
                    ideEmpregador = new TEmpregador()
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    infoHorContratual = new eSocialEvtTabHorTurInfoHorContratual()
                }
            };

            // Only the operation block is inside the try. Errors while building the header
            // propagate unwrapped.
            try
            {
                // Exactly one mapper runs per operation. Any other value leaves Item as the new
                // infoHorContratual object holds it, and the event is still returned.
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    doEvento.evtTabHorTur.infoHorContratual.Item = MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    doEvento.evtTabHorTur.infoHorContratual.Item = MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    doEvento.evtTabHorTur.infoHorContratual.Item = MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception ex)
            {
                // The message names the operation and the event id, and the original exception is
                // kept as the inner exception.
                throw new Exception(
                    $"Erro ao mapear {Evento.TipoOperacaoeSocial.ObterDescricao()} do evento S-1050 - Tabela de Horários/Turnos de Trabalho. EventoeSocial: {Evento.EventoeSocial}.",
                    ex);
            }

            return doEvento;
        }


        #endregion
    }
}
