/*
 * Loads an S-1040 function event and maps it onto the eSocial object tree for that event.
 * ObterPorId starts from the base repository's entity and adds the function columns of one
 * RheSocialEventos1040 row found by EventoeSocial. MapearEventoParaEventoDoeSocial fills the
 * header from configuration and the common-information service. It then places the block returned
 * by the mapper that matches TipoOperacaoeSocial into infoFuncao.Item. Editar performs the base
 * update and then EditarCamposBase on the 1040 table.
 */
using System;

using Dados.Base.Extensoes;

using Dominio.Base.Extensoes;
using Dominio.Funcoes.Versao_2_4_01.Entidades;
using Dominio.Funcoes.Versao_2_4_01.EntidadesDoeSocial;
using Dominio.Funcoes.Versao_2_4_01.Repositorios;

namespace Dados.Funcoes.Versao_2_4_01.Repositorios
{
    public class RepositorioDeFuncao : Dados.Repositorios.Eventos.RepositorioDeEvento<EventoDeFuncao, EventoDoeSocialDeFuncao>, IRepositorioDeFuncao
    {
        /// <summary>
        /// Produces identification and data blocks. The identification is the function code and the
        /// validity range passed through FormatoAnoMes. The data block is the CBO code and
        /// description. The optional TerminoValidade goes to the formatter unchanged.
        /// </summary>
        private eSocialEvtTabFuncaoInfoFuncaoInclusao MapearEventoParaInclusao(EventoDeFuncao Evento)
        {
            var retorno = new eSocialEvtTabFuncaoInfoFuncaoInclusao()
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
            return retorno;
        }
        /// <summary>
        /// Repeats the inclusion blocks and adds novaValidade only when NovaValidadeIni is set. For
        /// example, a null start with an end set sends no new period, while a start with a null end
        /// still sends one.
        /// </summary>
        private eSocialEvtTabFuncaoInfoFuncaoAlteracao MapearEventoParaAlteracao(EventoDeFuncao Evento)
        {
            var retorno = new eSocialEvtTabFuncaoInfoFuncaoAlteracao()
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
            return retorno;
        }
        /// <summary>
        /// Only the function's identification is needed to remove it, with no data block.
        /// </summary>
        private eSocialEvtTabFuncaoInfoFuncaoExclusao MapearEventoParaExclusao(EventoDeFuncao Evento)
        {
            var retorno = new eSocialEvtTabFuncaoInfoFuncaoExclusao()
            {
                ideFuncao = new TIdeFuncao
                {
                    codFuncao = Evento.FuncaoeSocial,
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade.FormatoAnoMes()
                }
            };
            return retorno;
        }

        public override EventoDeFuncao ObterPorId(String EventoeSocial)
        {
            // Must run first: the common fields come from the base, and the function fields are
            // assigned onto its result.
            var retorno = base.ObterPorId(EventoeSocial);

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var sql = @"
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

            // There is no empty-result check, so a missing event makes Rows[0] throw.
            var registro = ServicoDeDados.ExecutarConsulta(sql).Rows[0];

            retorno.FuncaoeSocial = registro.Campo<String>("FuncaoeSocial");
            // InicioValidade is non-nullable here. The end and new-validity dates may be null in
            // the table.
            retorno.InicioValidade = registro.Campo<DateTime>("InicioValidade");
            retorno.TerminoValidade = registro.Campo<DateTime?>("TerminoValidade");
            retorno.DescricaoFuncao = registro.Campo<String>("DescricaoFuncao");
            retorno.CBOeSocial = registro.Campo<String>("CBOeSocial");
            retorno.NovaValidadeIni = registro.Campo<DateTime?>("NovaValidadeIni");
            retorno.NovaValidadeFim = registro.Campo<DateTime?>("NovaValidadeFim");

            return retorno;
        }

        public override void Editar(EventoDeFuncao Evento)
        {
            base.Editar(Evento);
            // Follows the base update, with the table name that belongs to this event type.
            this.EditarCamposBase(Evento, "RHeSocialEventos1040");
        }

        public override EventoDoeSocialDeFuncao MapearEventoParaEventoDoeSocial(EventoDeFuncao Evento)
        {
            // Id comes from EventoeSocial. The employer inscription number is resolved from
            // company, type and number by the common-information service.
            var retorno = new EventoDoeSocialDeFuncao()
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
                        nrInsc = this._servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    infoFuncao = new eSocialEvtTabFuncaoInfoFuncao()
                }
            };

            // Header construction above is outside the try, so only mapping errors get the wrapped
            // message.
            try
            {
                // The three operations are tested in turn. Any other value leaves Item as the new
                // infoFuncao object holds it, with no exception.
                if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    retorno.evtTabFuncao.infoFuncao.Item = this.MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    retorno.evtTabFuncao.infoFuncao.Item = this.MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == Dominio.Base.TiposComplexos.EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    retorno.evtTabFuncao.infoFuncao.Item = this.MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception ex)
            {
                // The message includes the operation description and the event id, and the
                // original exception is preserved as the inner exception.
                throw new Exception(String.Format("Erro ao mapear {0} do evento S-1040 - Funções. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }

            return retorno;
        }
    }
}
