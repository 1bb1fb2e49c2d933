/*
 * Maps S-1035 public-career events between the RheSocialEventos1035 table and the eSocial
 * evtTabCarreira structure. ObterPorId lets the base repository build the event, then fills the
 * career-specific fields from one row of RheSocialEventos1035. MapearEventoParaEventoDoeSocial
 * builds the event header from application configuration and the common-information service. It
 * then picks one of three private mappers by TipoOperacaoeSocial to fill infoCarreira.Item. Editar
 * runs the base edit and then EditarCamposBase with the table name.
 */
using System;

using Dominio.CarreirasPublicas.Versao_2_2_02.Entidades;
using Dominio.CarreirasPublicas.Versao_2_2_02.Repositorios;
using Dominio.CarreirasPublicas.Versao_2_2_02.EntidadesDoeSocial;
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;

using Dominio.Base.Extensoes;

namespace Dados.CarreirasPublicas.Versao_2_2_02.Repositorios
{
    /// <summary>
    /// ServicoDeDados, _configuracaoDaAplicacao and _servicoDeInformacoesComuns are not declared
    /// here and are reached through inherited members.
    /// </summary>
    public class RepositorioDeCarreiraPublica : RepositorioDeEvento<EventoDeCarreiraPublica, EventoDoeSocialDeCarreiraPublica>, IRepositorioDeCarreiraPublica
    {
        /// <summary>
        /// Builds the inclusion payload: the career key (code plus validity window) and the full
        /// career data. TerminoValidade is nullable and goes straight to FormatoAnoMes with no null
        /// check, so an open-ended career depends on how that extension handles null.
        /// </summary>
        private eSocialEvtTabCarreiraInfoCarreiraInclusao MapearEventoParaInclusao(EventoDeCarreiraPublica Evento)
        {
            var iideCarreira = new TIdeCarreira
            {
                codCarreira = Evento.CarreiraPublicaeSocial,
                iniValid = Evento.InicioValidade.FormatoAnoMes(),
                fimValid = Evento.TerminoValidade.FormatoAnoMes()
            };

                // dtLeiCarr is passed as a DateTime, not through FormatoAnoMes. sitCarr takes the
                // int SituacaoLeiCarreira through ConverterParaSByte.
                var ddadosCarreira = new TDadosCarreira
            {
                dscCarreira = Evento.Descricao100,
                leiCarr = Evento.LeiOrigemCarreira,
                dtLeiCarr = Evento.DataLeiCarreira,
                sitCarr = Evento.SituacaoLeiCarreira.ConverterParaSByte()
            };

            var inclusao = new eSocialEvtTabCarreiraInfoCarreiraInclusao
            {
                ideCarreira = iideCarreira,
                dadosCarreira = ddadosCarreira
            };

            return inclusao;
        }
        /// <summary>
        /// Alteração repeats the inclusion key and data and adds an optional new validity period.
        /// </summary>
        private eSocialEvtTabCarreiraInfoCarreiraAlteracao MapearEventoParaAlteracao(EventoDeCarreiraPublica Evento)
        {
            var iideCarreira = new TIdeCarreira
            {
                codCarreira = Evento.CarreiraPublicaeSocial,
                iniValid = Evento.InicioValidade.FormatoAnoMes(),
                fimValid = Evento.TerminoValidade.FormatoAnoMes()
            };

            var ddadosCarreira = new TDadosCarreira
            {
                dscCarreira = Evento.Descricao100,
                leiCarr = Evento.LeiOrigemCarreira,
                dtLeiCarr = Evento.DataLeiCarreira,
                sitCarr = Evento.SituacaoLeiCarreira.ConverterParaSByte()
            };

            // novaValidade is built only when NovaValidadeIni has a value. For example, a null
            // NovaValidadeIni gives a null novaValidade whatever NovaValidadeFim holds. When a
            // start date exists, NovaValidadeFim is formatted without a null check.
            var nnovaValidade = Evento.NovaValidadeIni == null ? null : new TPeriodoValidade
            {
                iniValid = Evento.NovaValidadeIni.FormatoAnoMes(),
                fimValid = Evento.NovaValidadeFim.FormatoAnoMes()
            };

            var alteracao = new eSocialEvtTabCarreiraInfoCarreiraAlteracao
            {
                ideCarreira = iideCarreira,
                dadosCarreira = ddadosCarreira,
                novaValidade = nnovaValidade
            };

            return alteracao;
        }

        /// <summary>
        /// Exclusão carries only ideCarreira, which is the code and validity window, and no
        /// dadosCarreira.
        /// </summary>
        private eSocialEvtTabCarreiraInfoCarreiraExclusao MapearEventoParaExclusao(EventoDeCarreiraPublica Evento)
        {
            var iideCarreira = new TIdeCarreira
            {
                codCarreira = Evento.CarreiraPublicaeSocial,
                iniValid = Evento.InicioValidade.FormatoAnoMes(),
                fimValid = Evento.TerminoValidade.FormatoAnoMes()
            };

            var exclusao = new eSocialEvtTabCarreiraInfoCarreiraExclusao
            {
                ideCarreira = iideCarreira
            };

            return exclusao;
        }

        /// <summary>
        /// Overlays the career columns on the event that the base ObterPorId returns, so the base
        /// call must come first.
        /// </summary>
        public override EventoDeCarreiraPublica ObterPorId(string EventoeSocial)
        {
            var evento = base.ObterPorId(EventoeSocial);

            // Binds the value to :EventoeSocial in the query below.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Only the first row is read. An empty result makes Rows[0] throw, so the event must
            // already have a row in RheSocialEventos1035.
            var dados = ServicoDeDados
                .ExecutarConsulta(
                    @"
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
        ").Rows[0];

            evento.CarreiraPublicaeSocial = dados.Campo<string>("CarreiraPublicaeSocial");
            // InicioValidade and DataLeiCarreira are read as DateTime, while TerminoValidade and
            // the NovaValidade pair are read as DateTime? to match their nullable entity fields.
            evento.InicioValidade = dados.Campo<DateTime>("InicioValidade");
            evento.TerminoValidade = dados.Campo<DateTime?>("TerminoValidade");
            evento.Descricao100 = dados.Campo<string>("Descricao100");
            evento.LeiOrigemCarreira = dados.Campo<string>("LeiOrigemCarreira");
            evento.DataLeiCarreira = dados.Campo<DateTime>("DataLeiCarreira");
            evento.SituacaoLeiCarreira = dados.Campo<int>("SituacaoLeiCarreira");
            evento.NovaValidadeIni = dados.Campo<DateTime?>("NovaValidadeIni");
            evento.NovaValidadeFim = dados.Campo<DateTime?>("NovaValidadeFim");

            return evento;
        }
        /// <summary>
        /// The base edit runs first, then EditarCamposBase against RHeSocialEventos1035.
        /// </summary>
        public override void Editar(EventoDeCarreiraPublica Evento)
        {
            base.Editar(Evento);

            this.EditarCamposBase(Evento, "RHeSocialEventos1035");
        }

        /// <summary>
        /// The envelope Id is the stored EventoeSocial. nrInsc is resolved by the
        /// common-information service from Empresa and the employer inscription type and number.
        /// </summary>
        public override EventoDoeSocialDeCarreiraPublica MapearEventoParaEventoDoeSocial(EventoDeCarreiraPublica Evento)
        {
            var eventoDoeSocial =
                new EventoDoeSocialDeCarreiraPublica
                {
                    evtTabCarreira = new eSocialEvtTabCarreira
                    {
                        Id = Evento.EventoeSocial,
                        ideEvento = new TIdeCadastro
                        {
                            tpAmb = this._configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                            procEmi = this._configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                            verProc = this._servicoDeInformacoesComuns.ObterAplicativoEmissor()
                        },
                        ideEmpregador = new TEmprPJ()
                        {
                            tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                            nrInsc = this._servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador),
                        },
                        infoCarreira = new eSocialEvtTabCarreiraInfoCarreira()
                    }
                };

            // Only the operation-specific mapping is wrapped, so a failure while building the
            // header above propagates unwrapped. If TipoOperacaoeSocial matches none of the three
            // values, no branch assigns Item.
            try
            {
                // Example: TipoOperacaoeSocial = Alteracao skips this branch and sets Item to the
                // eSocialEvtTabCarreiraInfoCarreiraAlteracao from MapearEventoParaAlteracao.
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    eventoDoeSocial.evtTabCarreira.infoCarreira.Item = this.MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    eventoDoeSocial.evtTabCarreira.infoCarreira.Item = this.MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    eventoDoeSocial.evtTabCarreira.infoCarreira.Item = this.MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception ex)
            {
                // The wrapper names the operation through ObterDescricao and the event Id, and it
                // keeps the original exception as InnerException.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-1035 - Carreiras Públicas. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }


            return eventoDoeSocial;
        }
    }
}
