/*
 * Reads, updates and maps S-1030 (Cargos) events. ObterPorId completes the base event with one row
 * of RheSocialEventos1030, and Editar calls the base update and then EditarCamposBase for that
 * table. MapearEventoParaEventoDoeSocial builds the header from settings and the
 * common-information service. It then selects a builder by TipoOperacaoeSocial: inclusion and
 * change send ideCargo and dadosCargo, a change may add novaValidade, and exclusion sends only
 * ideCargo. In the builders, cargoPublico is attached after the main object is built and only when
 * AcumulacaoDeCargos has a value. The data service, configuration and common-information service
 * come from the base class.
 */
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.Extensoes;
using Dominio.Cargos.Versao_2_4_01.Entidades;
using Dominio.Cargos.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.Cargos.Versao_2_4_01.Repositorios;
using System;

namespace Dados.Cargos.Versao_2_4_01.Repositorios
{
    public class RepositorioDeCargo : RepositorioDeEvento<EventoDeCargo, EventoDoeSocialDeCargo>, IRepositorioDeCargo
    {
        private eSocialEvtTabCargoInfoCargoInclusao MapearEventoParaInclusao(EventoDeCargo Evento)
        {
            // When TerminoValidade has no value, fimValid stays null, leaving the validity
            // open-ended.
            var cargoinclusao = new eSocialEvtTabCargoInfoCargoInclusao
            {
                ideCargo = new TideCargo
                {
                    codCargo = Evento.CargoeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = !Evento.TerminoValidade.HasValue ? null : Evento.TerminoValidade.FormatoAnoMes()
                },
                dadosCargo = new TDadosCargo
                {
                    codCBO = Evento.CBOeSocial,
                    nmCargo = Evento.DescricaoCargo
                }
            };

            // Public-office data is added only for positions with AcumulacaoDeCargos. DataLeiCargo
            // must then have a value, because .Value throws InvalidOperationException otherwise,
            // and the caller wraps that exception.
            if (Evento.AcumulacaoDeCargos.HasValue)
            {
                cargoinclusao.dadosCargo.cargoPublico = new TDadosCargoCargoPublico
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
                };
            }

            return cargoinclusao;
        }
        /// <summary>
        /// Mirrors the inclusion mapping and additionally sets novaValidade.
        /// </summary>
        private eSocialEvtTabCargoInfoCargoAlteracao MapearEventoParaAlteracao (EventoDeCargo Evento)
        {
            // novaValidade is created only when NovaValidadeIni has a value, and its end month is
            // null when NovaValidadeFim has none.
            var cargoalteracao = new eSocialEvtTabCargoInfoCargoAlteracao
            {
                ideCargo = new TideCargo
                {
                    codCargo = Evento.CargoeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = !Evento.TerminoValidade.HasValue ? null : Evento.TerminoValidade.FormatoAnoMes()
                },
                dadosCargo = new TDadosCargo
                {
                    codCBO = Evento.CBOeSocial,
                    nmCargo = Evento.DescricaoCargo
                },
                novaValidade = !Evento.NovaValidadeIni.HasValue ? null : new TPeriodoValidade
                {
                    iniValid = Evento.NovaValidadeIni.FormatoAnoMes(),
                    fimValid = !Evento.NovaValidadeFim.HasValue ? null : Evento.NovaValidadeFim.FormatoAnoMes()
                }
            };
            // Same condition and same DataLeiCargo requirement as in the inclusion, so a change
            // without AcumulacaoDeCargos sends no cargoPublico.
            if (Evento.AcumulacaoDeCargos.HasValue)
            {
                cargoalteracao.dadosCargo.cargoPublico = new TDadosCargoCargoPublico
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
                };
            }

            return cargoalteracao;
        }
        /// <summary>
        /// Only ideCargo is sent for an exclusion. The code and validity period are enough to
        /// identify the position.
        /// </summary>
        private eSocialEvtTabCargoInfoCargoExclusao MapearEventoParaExclusao(EventoDeCargo Evento)
        {
            var cargoExclusao = new eSocialEvtTabCargoInfoCargoExclusao
            {
                ideCargo = new TideCargo
                {
                    codCargo = Evento.CargoeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = !Evento.TerminoValidade.HasValue ? null : Evento.TerminoValidade.FormatoAnoMes()
                }
            };
            return cargoExclusao;
        }

        public override EventoDeCargo ObterPorId(string EventoeSocial)
        {
            // The base repository creates the event and fills its common fields before the
            // position columns are read.
            var evento = base.ObterPorId(EventoeSocial);

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Only the first returned row is used, so a missing row for the EventoeSocial makes
            // this lookup fail.
            var dados = ServicoDeDados
                .ExecutarConsulta(
                    @"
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

            // Optional values are read as nullable: TerminoValidade, AcumulacaoDeCargos,
            // DataLeiCargo, SituacaoLeiCargo, NovaValidadeIni and NovaValidadeFim. InicioValidade
            // and ContagemTempoEspecial are read as non-nullable.
            evento.CargoeSocial = dados.Campo<string>("CargoeSocial");
            evento.InicioValidade = dados.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = dados.Campo<DateTime?>("TerminoValidade");
            evento.DescricaoCargo = dados.Campo<string>("DescricaoCargo");
            evento.CBOeSocial = dados.Campo<string>("CBOeSocial");
            evento.AcumulacaoDeCargos = dados.Campo<int?>("AcumulacaoDeCargos");
            evento.ContagemTempoEspecial = dados.Campo<int>("ContagemTempoEspecial");
            evento.CargoDedicExclusiva = dados.Campo<string>("CargoDedicExclusiva");
            evento.NrLeiCargo = dados.Campo<string>("NrLeiCargo");
            evento.DataLeiCargo = dados.Campo<DateTime?>("DataLeiCargo");
            evento.SituacaoLeiCargo = dados.Campo<int?>("SituacaoLeiCargo");
            evento.NovaValidadeIni = dados.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = dados.Campo<DateTime?>("NovaValidadeFim");
           
            return evento;
        }
        /// <summary>
        /// EditarCamposBase runs after the base update and receives the S-1030 table name.
        /// </summary>
        public override void Editar(EventoDeCargo Evento)
        {
            base.Editar(Evento);

            this.EditarCamposBase(Evento, "RHeSocialEventos1030");
        }

        /// <summary>
        /// The header is built before the try block. A failure there, such as in
        /// ObterInscricaoEmpregador, propagates without the S-1030 message.
        /// </summary>
        public override EventoDoeSocialDeCargo MapearEventoParaEventoDoeSocial(EventoDeCargo Evento)
        {
            // tpAmb comes from user settings and procEmi from application settings. verProc and
            // nrInsc come from the common-information service, and nrInsc depends on the company
            // and its registration type and number.
            var doeSocial =
                new EventoDoeSocialDeCargo
                {
                    evtTabCargo = new eSocialEvtTabCargo
                    {
                        Id = Evento.EventoeSocial,
                        ideEvento = new TIdeCadastro
                        {
                            tpAmb = this._configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                            procEmi = this._configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                            verProc = this._servicoDeInformacoesComuns.ObterAplicativoEmissor()
                        },
                        ideEmpregador = new TEmpregador
                        {
                            tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                            nrInsc = this._servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa,Evento.TipoDeInscricaoDoEmpregador,Evento.NumeroDeInscricaoDoEmpregador)
                        },
                        infoCargo = new eSocialEvtTabCargoInfoCargo()
                    }
                };

            try
            {
                // Only inclusion, change and exclusion are handled. Any other operation type
                // leaves infoCargo.Item null on the returned object.
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    doeSocial.evtTabCargo.infoCargo.Item = this.MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    doeSocial.evtTabCargo.infoCargo.Item = this.MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    doeSocial.evtTabCargo.infoCargo.Item = this.MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception ex)
            {
                // Any mapping failure is rethrown with the operation's description and the event
                // id in the message, and the original exception is kept as inner.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-1030 - Cargos. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }

            return doeSocial;
        }
    }
}
