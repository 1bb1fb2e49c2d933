/*
 * Loads, saves and maps S-3000 deletion events. ObterPorId lets the base repository build the
 * event, then fills the deletion-specific fields from RHeSocialEventos3000. Editar runs the base
 * edit and then updates the shared columns of that same table. MapearEventoParaEventoDoeSocial
 * builds the eSocial structure: a header from application settings and the common-information
 * service, then the deletion details, adding the worker and payroll blocks only when their source
 * fields are filled.
 */
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.Extensoes;
using Dominio.Exclusao.Versao_2_2_02.Entidades;
using Dominio.Exclusao.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Exclusao.Versao_2_2_02.Repositorios;
using System;

namespace Dados.Exclusao.Versao_2_2_02.Repositorios
{
    public class RepositorioDeExclusao : RepositorioDeEvento<EventoDeExclusao, EventoDoeSocialDeExclusao>, IRepositorioDeExclusao
    {
        public override EventoDeExclusao ObterPorId(string EventoeSocial)
        {
            // The base load must come first, because the extra columns below are written onto the
            // object it returns.
            var evento = base.ObterPorId(EventoeSocial);

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Rows[0] expects a matching row, so an identifier with no row in RHeSocialEventos3000
            // makes the indexing throw.
            var row = ServicoDeDados.ExecutarConsulta(@"
            Select
                TipoeSocialEventoExcluido,
                NrReciboeSocialEventoExcluido,
                CPF,
                PIS,
                IndicPeriodoApuracaoeSocial,
                PeriodoApuracaoeSocial
            From
                RHeSocialEventos3000
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];

            evento.TipoeSocialEventoExcluido = row.Campo<string>("TipoeSocialEventoExcluido");
            evento.NrReciboeSocialEventoExcluido = row.Campo<string>("NrReciboeSocialEventoExcluido");
            evento.CPF = row.Campo<string>("CPF");
            evento.PIS = row.Campo<string>("PIS");
            evento.IndicPeriodoApuracaoeSocial = row.Campo<string>("IndicPeriodoApuracaoeSocial");
            // The period is read as a nullable date because events without a payroll period leave
            // it empty.
            evento.PeriodoApuracaoeSocial = row.Campo<DateTime?>("PeriodoApuracaoeSocial");

            return evento;
        }

        public override void Editar(EventoDeExclusao Evento)
        {
            base.Editar(Evento);
            // Order matters: the generic event edit runs first, then the common base columns are
            // updated in the S-3000 table.
            base.EditarCamposBase(Evento, "RHeSocialEventos3000");
        }

        public override EventoDoeSocialDeExclusao MapearEventoParaEventoDoeSocial(EventoDeExclusao Evento)
        {
            var Retorno = new EventoDoeSocialDeExclusao
            {
                evtExclusao = new eSocialEvtExclusao
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new eSocialEvtExclusaoIdeEvento
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor()
                    },
                    ideEmpregador = new TEmpregador
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    }
                }
            };
            // Only the deletion details sit inside the try; any failure there is rethrown with the
            // event identifier attached.
            try
            {
                Retorno.evtExclusao.infoExclusao = new eSocialEvtExclusaoInfoExclusao
                {
                    tpEvento = Evento.TipoeSocialEventoExcluido,
                    nrRecEvt = Evento.NrReciboeSocialEventoExcluido
                };
                // The worker block is sent only when a CPF exists; PIS goes along as stored, even
                // if empty.
                if (!string.IsNullOrEmpty(Evento.CPF))
                {
                    Retorno.evtExclusao.infoExclusao.ideTrabalhador = new eSocialEvtExclusaoInfoExclusaoIdeTrabalhador
                    {
                        cpfTrab = Evento.CPF,
                        nisTrab = Evento.PIS
                    };
                }

                if (!string.IsNullOrEmpty(Evento.IndicPeriodoApuracaoeSocial))
                {
                    Retorno.evtExclusao.infoExclusao.ideFolhaPagto = new eSocialEvtExclusaoInfoExclusaoIdeFolhaPagto
                    {
                        indApuracao = Evento.IndicPeriodoApuracaoeSocial.ConverterParaSByte(),
                        perApur = Evento.IndicPeriodoApuracaoeSocial == "1" ? Evento.PeriodoApuracaoeSocial.FormatoAnoMes() : Evento.PeriodoApuracaoeSocial.Value.Year.ToString()
                    };
                }
            }
            catch (Exception ex)
            {
                // The inner exception is kept so the original cause stays visible.
                throw new Exception(
                    $"Erro ao mapear {Evento.TipoOperacaoeSocial.ObterDescricao()} do evento S-3000 - Exclusão de Eventos. EventoeSocial: {Evento.EventoeSocial}.",
                    ex);
            }

            return Retorno;
        }
    }
}
