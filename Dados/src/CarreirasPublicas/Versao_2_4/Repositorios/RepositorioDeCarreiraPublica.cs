/*
 * Reads and maps S-1035 public-career events (tabCarreira) for this namespace's layout. ObterPorId
 * lets the base repository build the event, then copies the career columns from the first
 * RheSocialEventos1035 row matching EventoeSocial. MapearEventoParaEventoDoeSocial assembles the
 * evtTabCarreira header from configuration and the common-information service. It then dispatches
 * on TipoOperacaoeSocial to one of three private builders, which share the same ideCarreira shape.
 * Editar calls the base edit and then EditarCamposBase on RHeSocialEventos1035.
 */
using System;
using Dados.Repositorios.Eventos;
using Dominio.CarreirasPublicas.Versao_2_4.Entidades;
using Dominio.CarreirasPublicas.Versao_2_4.EntidadesDoeSocial;
using Dominio.CarreirasPublicas.Versao_2_4.Repositorios;
using Dados.Base.Extensoes;
using Dominio.Base.Extensoes;

namespace Dados.CarreirasPublicas.Versao_2_4.Repositorios
{
    /// <summary>
    /// Evento S-1035 - tabCarreira
    /// </summary>
    public class RepositorioDeCarreiraPublica : RepositorioDeEvento<EventoDeCarreiraPublica, EventoDoeSocialDeCarreiraPublica>, IRepositorioDeCarreiraPublica
    {
        /// <summary>
        /// The inclusion payload has two parts. ideCarreira identifies the career by code and
        /// validity window, and dadosCarreira carries the description, originating law, its date
        /// and its situation.
        /// </summary>
        private eSocialEvtTabCarreiraInfoCarreiraInclusao MapearEventoParaInclusao(EventoDeCarreiraPublica Evento)
        {
            // TerminoValidade goes to FormatoAnoMes as a nullable with no guard. dtLeiCarr stays a
            // DateTime. sitCarr is SituacaoLeiCarreira through ConverterParaSByte.
            var EventoAInserir = new eSocialEvtTabCarreiraInfoCarreiraInclusao
            {
                ideCarreira = new TIdeCarreira
                {
                    codCarreira = Evento.CarreiraPublicaeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade.FormatoAnoMes()
                },
                dadosCarreira = new TDadosCarreira
                {
                    dscCarreira = Evento.Descricao100,
                    leiCarr = Evento.LeiOrigemCarreira,
                    dtLeiCarr = Evento.DataLeiCarreira,
                    sitCarr = Evento.SituacaoLeiCarreira.ConverterParaSByte()
                }
            };

            return EventoAInserir;
        }
        /// <summary>
        /// Alteração sends the same key and data as inclusion plus an optional novaValidade.
        /// </summary>
        private eSocialEvtTabCarreiraInfoCarreiraAlteracao MapearEventoParaAlteracao(EventoDeCarreiraPublica Evento)
        {
            // novaValidade is null whenever NovaValidadeIni is null, whatever NovaValidadeFim
            // holds. When a start date exists, both ends go through FormatoAnoMes, and the end has
            // no null check.
            var EventoAAlterar = new eSocialEvtTabCarreiraInfoCarreiraAlteracao
            {
                ideCarreira = new TIdeCarreira
                {
                    codCarreira = Evento.CarreiraPublicaeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade.FormatoAnoMes()
                },
                dadosCarreira = new TDadosCarreira
                {
                    dscCarreira = Evento.Descricao100,
                    leiCarr = Evento.LeiOrigemCarreira,
                    dtLeiCarr = Evento.DataLeiCarreira,
                    sitCarr = Evento.SituacaoLeiCarreira.ConverterParaSByte()
                },
                novaValidade = Evento.NovaValidadeIni == null ? null : new TPeriodoValidade
                {
                    iniValid = Evento.NovaValidadeIni.FormatoAnoMes(),
                    fimValid = Evento.NovaValidadeFim.FormatoAnoMes()
                },
            };

            return EventoAAlterar;
        }
        /// <summary>
        /// Exclusão carries only ideCarreira, which is the code and validity window, with no
        /// dadosCarreira.
        /// </summary>
        private eSocialEvtTabCarreiraInfoCarreiraExclusao MapearEventoParaExclusao(EventoDeCarreiraPublica Evento)
        {
            var EventoAExcluir = new eSocialEvtTabCarreiraInfoCarreiraExclusao
            {
                ideCarreira = new TIdeCarreira
                {
                    codCarreira = Evento.CarreiraPublicaeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade.FormatoAnoMes()
                },
            };

            return EventoAExcluir;
        }

        /// <summary>
        /// Overlays the career columns on the event built by the base ObterPorId, which must run
        /// first.
        /// </summary>
        public override EventoDeCarreiraPublica ObterPorId(string EventoeSocial)
        {
            var Evento = base.ObterPorId(EventoeSocial);

            // Supplies the value for :EventoeSocial in the query below.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            var Tabela = ServicoDeDados.ExecutarConsulta(@"
            Select
                CarreiraPublicaeSocial,
                InicioValidade,
                TerminoValidade,
                Descricao100,
                LeiOrigemCarreira,
                DataLeiCarreira,
                SituacaoLeiCarreira,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1035
            Where
                EventoeSocial = :EventoeSocial
        ");

            // Only the first row is used. An empty result makes Rows[0] throw, so the event must
            // have a row in RheSocialEventos1035.
            var Linha = Tabela.Rows[0];

            Evento.CarreiraPublicaeSocial = Linha.Campo<string>("CarreiraPublicaeSocial");
            // InicioValidade and DataLeiCarreira are read as DateTime. TerminoValidade and the
            // NovaValidade pair are read as DateTime?, which is what lets the alteration builder
            // test NovaValidadeIni for null.
            Evento.InicioValidade = Linha.Campo<DateTime>("InicioValidade");
            Evento.TerminoValidade = Linha.Campo<DateTime?>("TerminoValidade");
            Evento.Descricao100 = Linha.Campo<string>("Descricao100");
            Evento.LeiOrigemCarreira = Linha.Campo<string>("LeiOrigemCarreira");
            Evento.DataLeiCarreira = Linha.Campo<DateTime>("DataLeiCarreira");
            Evento.SituacaoLeiCarreira = Linha.Campo<int>("SituacaoLeiCarreira");
            Evento.NovaValidadeIni = Linha.Campo<DateTime?>("NovaValidadeIni");
            Evento.NovaValidadeFim = Linha.Campo<DateTime?>("NovaValidadeFim");

            return Evento;
        }

        /// <summary>
        /// The base edit runs first, then EditarCamposBase with this event's table name.
        /// </summary>
        public override void Editar(EventoDeCarreiraPublica Evento)
        {
            base.Editar(Evento);
            this.EditarCamposBase(Evento, "RHeSocialEventos1035");
        }

        /// <summary>
        /// The envelope Id is the stored EventoeSocial. The header comes from user and app settings
        /// plus the emitting application. nrInsc is resolved from Empresa and the employer
        /// inscription type and number.
        /// </summary>
        public override EventoDoeSocialDeCarreiraPublica MapearEventoParaEventoDoeSocial(EventoDeCarreiraPublica Evento)
        {
            var EventoeSocial = new EventoDoeSocialDeCarreiraPublica
            {
                evtTabCarreira = new eSocialEvtTabCarreira
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor()
                    },
                    ideEmpregador = new TEmprPJ
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    infoCarreira = new eSocialEvtTabCarreiraInfoCarreira()
                }
            };

            // Only the operation mapping sits inside the try, so header-building failures are not
            // wrapped. If TipoOperacaoeSocial matches no branch, Item is never assigned.
            try
            {
                // Example: TipoOperacaoeSocial = Exclusao falls through the first two tests, and
                // Item becomes the eSocialEvtTabCarreiraInfoCarreiraExclusao holding only the
                // career key.
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    EventoeSocial.evtTabCarreira.infoCarreira.Item = this.MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    EventoeSocial.evtTabCarreira.infoCarreira.Item = this.MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    EventoeSocial.evtTabCarreira.infoCarreira.Item = this.MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception ex)
            {
                // The rethrown message carries the operation description and the event Id, and the
                // original exception stays as InnerException.
                throw new Exception($"Erro ao mapear {Evento.TipoOperacaoeSocial.ObterDescricao()} do evento S-1035 - Carreiras Públicas. EventoeSocial: {Evento.EventoeSocial}.", ex);
            }

            return EventoeSocial;

        }
    }
}
