using System;

using Dados.Base.Extensoes;

using Dominio.Base.Extensoes;
using Dominio.Funcoes.Versao_2_2_02.Entidades;
using Dominio.Funcoes.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.Funcoes.Versao_2_2_02.Repositorios;

namespace Dados.Funcoes.Versao_2_2_02.Repositorios
{
    public class RepositorioDeFuncao : Dados.Repositorios.Eventos.RepositorioDeEvento<EventoDeFuncao, EventoDoeSocialDeFuncao>, IRepositorioDeFuncao
    {
        private eSocialEvtTabFuncaoInfoFuncaoInclusao MapearEventoParaInclusao(EventoDeFuncao Evento)
        {
            var __retorno = new eSocialEvtTabFuncaoInfoFuncaoInclusao()
            {
                ideFuncao = new TIdeFuncao
                {
                    codFuncao = Evento.FuncaoeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade.FormatoAnoMes()
                },
                dadosFuncao = new TDadosFuncao
                {
                    codCBO = Evento.CBOeSocial,
                    dscFuncao = Evento.DescricaoFuncao
                }
            };
            return __retorno;
        }
        private eSocialEvtTabFuncaoInfoFuncaoAlteracao MapearEventoParaAlteracao(EventoDeFuncao Evento)
        {
            var __retorno = new eSocialEvtTabFuncaoInfoFuncaoAlteracao()
            {
                ideFuncao = new TIdeFuncao
                {
                    codFuncao = Evento.FuncaoeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade.FormatoAnoMes()
                },

                dadosFuncao = new TDadosFuncao
                {
                    codCBO = Evento.CBOeSocial,
                    dscFuncao = Evento.DescricaoFuncao
                },

                novaValidade = Evento.NovaValidadeIni == null ? null : new TPeriodoValidade()
                {
                    iniValid = Evento.NovaValidadeIni.FormatoAnoMes(),
                    fimValid = Evento.NovaValidadeFim.FormatoAnoMes()
                }
            };
            return __retorno;
        }
        private eSocialEvtTabFuncaoInfoFuncaoExclusao MapearEventoParaExclusao(EventoDeFuncao Evento)
        {
            var __retorno = new eSocialEvtTabFuncaoInfoFuncaoExclusao()
            {
                ideFuncao = new TIdeFuncao
                {
                    codFuncao = Evento.FuncaoeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade.FormatoAnoMes()
                }
            };
            return __retorno;
        }

        public override EventoDeFuncao ObterPorId(String EventoeSocial)
        {
            var __retorno = base.ObterPorId(EventoeSocial);

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var __Sql = @"
            Select
                FuncaoeSocial,
                InicioValidade,
                TerminoValidade,
                DescricaoFuncao,
                CBOeSocial,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1040
            Where
                EventoeSocial = :EventoeSocial
        ";

            var __row = ServicoDeDados.ExecutarConsulta(__Sql).Rows[0];

            __retorno.FuncaoeSocial = __row.Campo<String>("FuncaoeSocial");
            __retorno.InicioValidade = __row.Campo<DateTime>("InicioValidade");
            __retorno.TerminoValidade = __row.Campo<DateTime?>("TerminoValidade");
            __retorno.DescricaoFuncao = __row.Campo<String>("DescricaoFuncao");
            __retorno.CBOeSocial = __row.Campo<String>("CBOeSocial");
            __retorno.NovaValidadeIni = __row.Campo<DateTime?>("NovaValidadeIni");
            __retorno.NovaValidadeFim = __row.Campo<DateTime?>("NovaValidadeFim");

            return __retorno;
        }

        public override void Editar(EventoDeFuncao Evento)
        {
            base.Editar(Evento);
            this.EditarCamposBase(Evento, "RHeSocialEventos1040");
        }

        public override EventoDoeSocialDeFuncao MapearEventoParaEventoDoeSocial(EventoDeFuncao Evento)
        {
            var __retorno = new EventoDoeSocialDeFuncao()
            {
                evtTabFuncao = new eSocialEvtTabFuncao()
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro()
                    {
                        tpAmb = this._configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = this._configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = this._servicoDeInformacoesComuns.ObterAplicativoEmissor()
                    },
                    ideEmpregador = new TEmpregador()
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = this._servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, (int)Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    infoFuncao = new eSocialEvtTabFuncaoInfoFuncao()
                }
            };

            try
            {
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    __retorno.evtTabFuncao.infoFuncao.Item = this.MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    __retorno.evtTabFuncao.infoFuncao.Item = this.MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    __retorno.evtTabFuncao.infoFuncao.Item = this.MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Erro ao mapear {0} do evento S-1040 - Funções. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }

            return __retorno;
        }
    }
}
