/*
 * Reads, updates and maps S-1030 (Cargos) events between the table RheSocialEventos1030 and the
 * eSocial types of this namespace. ObterPorId completes the event the base repository returns with
 * the position columns, and Editar follows the base update with EditarCamposBase on that table.
 * MapearEventoParaEventoDoeSocial fills the header from configuration and the common-information
 * service, then chooses by TipoOperacaoeSocial: inclusion and change send ideCargo plus
 * dadosCargo, a change may add novaValidade, and exclusion sends only ideCargo. The data service,
 * configuration and common-information service it uses are inherited.
 */
using System;
using Dados.Repositorios.Eventos;
using Dominio.Cargos.Versao_2_4.Entidades;
using Dominio.Cargos.Versao_2_4.EntidadesDoeSocial;
using Dominio.Cargos.Versao_2_4.Repositorios;
using Dados.Base.Extensoes;
using Dominio.Base.TiposComplexos;
using Dominio.Base.Extensoes;

namespace Dados.Cargos.Versao_2_4.Repositorios
{
    public class RepositorioDeCargo : RepositorioDeEvento<EventoDeCargo, EventoDoeSocialDeCargo>, IRepositorioDeCargo
    {
        /// <summary>
        /// cargoPublico exists only when AcumulacaoDeCargos is not null. It then requires
        /// DataLeiCargo, because .Value throws InvalidOperationException on null, and the caller's
        /// try wraps that exception.
        /// </summary>
        private eSocialEvtTabCargoInfoCargoInclusao MapearEventoParaInclusao(EventoDeCargo Evento)
        {
            // A null TerminoValidade leaves fimValid null, meaning the validity has no end month.
            var eSocial = new eSocialEvtTabCargoInfoCargoInclusao()
            {
                ideCargo = new TideCargo()
                {
                    codCargo = Evento.CargoeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade == null ? null : Evento.TerminoValidade.FormatoAnoMes()
                },
                dadosCargo = new TDadosCargo()
                {
                    codCBO = Evento.CBOeSocial,
                    nmCargo = Evento.DescricaoCargo,
                    cargoPublico = Evento.AcumulacaoDeCargos == null ? null : new TDadosCargoCargoPublico()
                    {
                        acumCargo = Evento.AcumulacaoDeCargos.ConverterParaSByte(),
                        contagemEsp = Evento.ContagemTempoEspecial.ConverterParaSByte(),
                        dedicExcl = Evento.CargoDedicExclusiva,
                        leiCargo = new TDadosCargoCargoPublicoLeiCargo()
                        {
                            nrLei = Evento.NrLeiCargo,
                            dtLei = Evento.DataLeiCargo.Value,
                            sitCargo = Evento.SituacaoLeiCargo.ConverterParaSByte()
                        }
                    }
                }
            };
            return eSocial;
        }
        /// <summary>
        /// Matches the inclusion mapping, with the same DataLeiCargo requirement, and also sets
        /// novaValidade. That block is created only when NovaValidadeIni has a value, and its
        /// fimValid is null when NovaValidadeFim is.
        /// </summary>
        private eSocialEvtTabCargoInfoCargoAlteracao MapearEventoParaAlteracao(EventoDeCargo Evento)
        {
            var eSocial = new eSocialEvtTabCargoInfoCargoAlteracao()
            {
                ideCargo = new TideCargo()
                {
                    codCargo = Evento.CargoeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade == null ? null : Evento.TerminoValidade.FormatoAnoMes()
                },
                dadosCargo = new TDadosCargo()
                {
                    codCBO = Evento.CBOeSocial,
                    nmCargo = Evento.DescricaoCargo,
                    cargoPublico = Evento.AcumulacaoDeCargos == null ? null : new TDadosCargoCargoPublico()
                    {
                        acumCargo = Evento.AcumulacaoDeCargos.ConverterParaSByte(),
                        contagemEsp = Evento.ContagemTempoEspecial.ConverterParaSByte(),
                        dedicExcl = Evento.CargoDedicExclusiva,
                        leiCargo = new TDadosCargoCargoPublicoLeiCargo()
                        {
                            nrLei = Evento.NrLeiCargo,
                            dtLei = Evento.DataLeiCargo.Value,
                            sitCargo = Evento.SituacaoLeiCargo.ConverterParaSByte()
                        }
                    }
                },
                novaValidade = Evento.NovaValidadeIni == null ? null : new TPeriodoValidade()
                {
                    iniValid = Evento.NovaValidadeIni.FormatoAnoMes(),
                    fimValid = Evento.NovaValidadeFim == null ? null : Evento.NovaValidadeFim.FormatoAnoMes()
                }
            };
            return eSocial;
        }
        /// <summary>
        /// Exclusion needs only the position code and validity period, so no dadosCargo is sent.
        /// </summary>
        private eSocialEvtTabCargoInfoCargoExclusao MapearEventoParaExclusao(EventoDeCargo Evento)
        {
            var eSocial = new eSocialEvtTabCargoInfoCargoExclusao()
            {
                ideCargo = new TideCargo()
                {
                    codCargo = Evento.CargoeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade == null ? null : Evento.TerminoValidade.FormatoAnoMes()
                }
            };
            return eSocial;
        }
        /// <summary>
        /// base.ObterPorId supplies the event with its common fields, and this override adds the
        /// S-1030 columns for the same EventoeSocial.
        /// </summary>
        public override EventoDeCargo ObterPorId(string EventoeSocial)
        {
            var evento = base.ObterPorId(EventoeSocial);
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Rows[0] takes the first match only, so a missing row for this EventoeSocial makes
            // the lookup fail.
            var resultado = ServicoDeDados.ExecutarConsulta(@"
            Select
                CargoeSocial,
                InicioValidade,
                TerminoValidade,
                DescricaoCargo,
                CBOeSocial,
                AcumulacaoDeCargos,
                ContagemTempoEspecial,
                CargoDedicExclusiva,
                NrLeiCargo,
                DataLeiCargo,
                SituacaoLeiCargo,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1030
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];
            // The types passed to Campo decide nullability: both validity ends,
            // AcumulacaoDeCargos, DataLeiCargo, SituacaoLeiCargo and the new validity dates may
            // come back null. InicioValidade and ContagemTempoEspecial are read as plain values.
            evento.CargoeSocial = resultado.Campo<string>("CargoeSocial");
            evento.InicioValidade = resultado.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = resultado.Campo<DateTime?>("TerminoValidade");
            evento.DescricaoCargo = resultado.Campo<string>("DescricaoCargo");
            evento.CBOeSocial = resultado.Campo<string>("CBOeSocial");
            evento.AcumulacaoDeCargos = resultado.Campo<int?>("AcumulacaoDeCargos");
            evento.ContagemTempoEspecial = resultado.Campo<int>("ContagemTempoEspecial");
            evento.CargoDedicExclusiva = resultado.Campo<string>("CargoDedicExclusiva");
            evento.NrLeiCargo = resultado.Campo<string>("NrLeiCargo");
            evento.DataLeiCargo = resultado.Campo<DateTime?>("DataLeiCargo");
            evento.SituacaoLeiCargo = resultado.Campo<int?>("SituacaoLeiCargo");
            evento.NovaValidadeIni = resultado.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = resultado.Campo<DateTime?>("NovaValidadeFim");
            return evento;
        }
        /// <summary>
        /// The base update must run before EditarCamposBase, which receives this event's table
        /// name.
        /// </summary>
        public override void Editar(EventoDeCargo Evento)
        {
            base.Editar(Evento);
            this.EditarCamposBase(Evento, "RHeSocialEventos1030");
        }

        /// <summary>
        /// The header sits outside the try block. Errors from configuration or from
        /// ObterInscricaoEmpregador are therefore not wrapped in the S-1030 message.
        /// </summary>
        public override EventoDoeSocialDeCargo MapearEventoParaEventoDoeSocial(EventoDeCargo Evento)
        {            
            // tpAmb is taken from user settings and procEmi from application settings. verProc and
            // nrInsc come from the common-information service, with nrInsc derived from the
            // company and its registration type and number.
            var eventoDoeSocial = new EventoDoeSocialDeCargo()
            {
                evtTabCargo = new eSocialEvtTabCargo()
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
                    infoCargo = new eSocialEvtTabCargoInfoCargo()
                }
            };

            try
            {
                // An operation type other than these three maps nothing, and Item stays null on
                // the returned event.
                if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                    eventoDoeSocial.evtTabCargo.infoCargo.Item = MapearEventoParaInclusao(Evento);

                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                    eventoDoeSocial.evtTabCargo.infoCargo.Item = MapearEventoParaAlteracao(Evento);

                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                    eventoDoeSocial.evtTabCargo.infoCargo.Item = MapearEventoParaExclusao(Evento);
            }
            catch (Exception ex)
            {
                // The message gives the operation's description and the event id, and the original
                // exception is kept as inner.
                throw new Exception(string.Format(
                    "Erro ao mapear {0} do evento S-1030 - Cargos. EventoeSocial: {1}.",
                    Evento.TipoOperacaoeSocial.ObterDescricao(),
                    Evento.EventoeSocial),
                    ex);
            }

            return eventoDoeSocial;
        }
    }
}
