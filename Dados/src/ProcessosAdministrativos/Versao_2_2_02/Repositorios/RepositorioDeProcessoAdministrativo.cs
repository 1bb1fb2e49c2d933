/*
 * Loads and maps S-1070 administrative/judicial process events. ObterPorId completes the base
 * event with columns from RheSocialEventos1070 and appends each suspension row from
 * RheSocialEventos1070InfoSusp. MapearEventoParaEventoDoeSocial builds the common header and then
 * calls the inclusion, alteration or exclusion mapper chosen by TipoOperacaoeSocial. Court data
 * and the suspension list are emitted only when their source values are present.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.TiposComplexos;
using Dominio.Base.Extensoes;
using Dominio.ProcessosAdministrativos.Versao_2_2_02.Entidades;
using Dominio.ProcessosAdministrativos.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.ProcessosAdministrativos.Versao_2_2_02.Repositorios;
namespace Dados.ProcessosAdministrativos.Versao_2_2_02.Repositorios
{

    /// <summary>
    /// Extends the generic event repository with S-1070 columns, suspension rows and payload
    /// mapping.
    /// </summary>
    public class RepositorioDeProcessoAdministrativo : RepositorioDeEvento<EventoDeProcessoAdministrativo, EventoDoeSocialDeProcessoAdministrativo>, IRepositorioDeProcessoAdministrativo
    {
        #region _Mapeamento_

        /// <summary>
        /// Builds the process identification and its data, then adds court data and suspension
        /// entries only when the entity carries them.
        /// </summary>
        private eSocialEvtTabProcessoInfoProcessoInclusao MapearEventoParaInclusao(EventoDeProcessoAdministrativo evento)
        {
            var inclusao = new eSocialEvtTabProcessoInfoProcessoInclusao();
            // The process type is converted with ConverterParaSByte; the number and validity
            // window come straight from the entity.
            inclusao.ideProcesso = new TIdeProcesso()
            {
                tpProc = evento.TipoProcessoeSocial.ConverterParaSByte(),
                nrProc = evento.NrProcessoeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            // indAutoriaSpecified uses a null check, not IsNullOrEmpty, so an empty
            // IndicativoAutoria still counts as present.
            inclusao.dadosProc = new TDadosProc()
            {
                indAutoriaSpecified = (evento.IndicativoAutoria != null),
                indAutoria = evento.IndicativoAutoria.ConverterParaSByte(),
                indMatProc = evento.IndicMateriaProcesso.ConverterParaSByte()
            };

            // The flag and the court block go together: a null UFVara leaves dadosProcJud unset
            // and the flag false.
            inclusao.dadosProc.dadosProcJudSpecified = (evento.UFVara != null);
            if (inclusao.dadosProc.dadosProcJudSpecified)
            {
                // UFVara is converted to the payload's state enumeration; municipality and court
                // id are copied as they are.
                inclusao.dadosProc.dadosProcJud = new TDadosProcDadosProcJud()
                {
                    ufVara = evento.UFVara.ConverterParaEnumerador<TDadosProcDadosProcJudUfVara>(),
                    codMunic = evento.CodigoMunicipioIBGE,
                    idVara = evento.IdentificacaoVara
                };
            }

            // InformacoesDeSuspensao must be non-null; an empty collection leaves infoSusp null.
            // Otherwise there is one entry per suspension, in order.
            if (evento.InformacoesDeSuspensao.Count > 0)
            {
                inclusao.dadosProc.infoSusp = new List<TDadosProcInfoSusp>();
                foreach (var dadosProcSusp in evento.InformacoesDeSuspensao)
                {
                    inclusao.dadosProc.infoSusp.Add(new TDadosProcInfoSusp()
                    {
                       codSusp = dadosProcSusp.CodigoIndicSuspProc,
                       indSusp = dadosProcSusp.IndicativoDecisao,
                       dtDecisao = dadosProcSusp.DataDecisao,
                       indDeposito = dadosProcSusp.IndicativoDeposito
                    });
                }
            }

            return inclusao;
        }

        /// <summary>
        /// Repeats the inclusion mapping for identification, data, court and suspension, then adds
        /// the optional new validity period.
        /// </summary>
        private eSocialEvtTabProcessoInfoProcessoAlteracao MapearEventoParaAlteracao(EventoDeProcessoAdministrativo evento)
        {
            var alteracao = new eSocialEvtTabProcessoInfoProcessoAlteracao();
            alteracao.ideProcesso = new TIdeProcesso()
            {
                tpProc = evento.TipoProcessoeSocial.ConverterParaSByte(),
                nrProc = evento.NrProcessoeSocial,
                iniValid = evento.InicioValidade.FormatoAnoMes(),
                fimValid = evento.TerminoValidade.FormatoAnoMes()
            };

            alteracao.dadosProc = new TDadosProc()
            {
                indAutoriaSpecified = (evento.IndicativoAutoria != null),
                indAutoria = evento.IndicativoAutoria.ConverterParaSByte(),
                indMatProc = evento.IndicMateriaProcesso.ConverterParaSByte()
            };

            alteracao.dadosProc.dadosProcJudSpecified = (evento.UFVara != null);
            if (alteracao.dadosProc.dadosProcJudSpecified)
            {
                alteracao.dadosProc.dadosProcJud = new TDadosProcDadosProcJud()
                {
                    ufVara = evento.UFVara.ConverterParaEnumerador<TDadosProcDadosProcJudUfVara>(),
                    codMunic = evento.CodigoMunicipioIBGE,
                    idVara = evento.IdentificacaoVara
                };
            }

            if (evento.InformacoesDeSuspensao.Count > 0)
            {
                alteracao.dadosProc.infoSusp = new List<TDadosProcInfoSusp>();
                foreach (var dadosProcSusp in evento.InformacoesDeSuspensao)
                {
                    alteracao.dadosProc.infoSusp.Add(new TDadosProcInfoSusp()
                    {
                        codSusp = dadosProcSusp.CodigoIndicSuspProc,
                        indSusp = dadosProcSusp.IndicativoDecisao,
                        dtDecisao = dadosProcSusp.DataDecisao,
                        indDeposito = dadosProcSusp.IndicativoDeposito
                    });
                }
            }
           
            // novaValidade is built only when NovaValidadeIni has a value; NovaValidadeFim is
            // formatted even when it is null.
            alteracao.novaValidade = evento.NovaValidadeIni == null ? null : new TPeriodoValidade()
            {
                iniValid = evento.NovaValidadeIni.FormatoAnoMes(),
                fimValid = evento.NovaValidadeFim.FormatoAnoMes()
            };

            return alteracao;
        }

        /// <summary>
        /// An exclusion identifies the process by type, number and validity window only.
        /// </summary>
        private eSocialEvtTabProcessoInfoProcessoExclusao MapearEventoParaExclusao(EventoDeProcessoAdministrativo evento)
        {
            var exclusao = new eSocialEvtTabProcessoInfoProcessoExclusao
            {
                ideProcesso = new TIdeProcesso()
                {
                    tpProc = evento.TipoProcessoeSocial.ConverterParaSByte(),
                    nrProc = evento.NrProcessoeSocial,
                    iniValid = evento.InicioValidade.FormatoAnoMes(),
                    fimValid = evento.TerminoValidade.FormatoAnoMes()
                }
            };

            return exclusao;
        }

        #endregion

        #region Base

        /// <summary>
        /// Takes the event from base.ObterPorId and fills the S-1070 fields and suspension list
        /// from two queries on the same EventoeSocial.
        /// </summary>
        public override EventoDeProcessoAdministrativo ObterPorId(string EventoeSocial)
        {
            var retorno = base.ObterPorId(EventoeSocial);

            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Only the first row is used; when RheSocialEventos1070 has no row for the id, Rows[0]
            // throws IndexOutOfRangeException.
            var outrasInfos = ServicoDeDados.ExecutarConsulta(@"
            Select
                TipoProcessoeSocial,
                NrProcessoeSocial,
                InicioValidade,
                TerminoValidade,
                IndicativoAutoria,
                IndicMateriaProcesso,
                UFVara,
                CodigoMunicipioIBGE,
                IdentificacaoVara,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1070
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];

            retorno.TipoProcessoeSocial = outrasInfos.Campo<string>("TipoProcessoeSocial");
            retorno.NrProcessoeSocial = outrasInfos.Campo<string>("NrProcessoeSocial");
            // InicioValidade is read as non-nullable; TerminoValidade and the new-validity dates
            // are nullable.
            retorno.InicioValidade = outrasInfos.Campo<DateTime>("InicioValidade");
            retorno.TerminoValidade = outrasInfos.Campo<DateTime?>("TerminoValidade");
            retorno.IndicativoAutoria = outrasInfos.Campo<string>("IndicativoAutoria");
            retorno.IndicMateriaProcesso = outrasInfos.Campo<string>("IndicMateriaProcesso");
            retorno.UFVara = outrasInfos.Campo<string>("UFVara");
            retorno.CodigoMunicipioIBGE = outrasInfos.Campo<string>("CodigoMunicipioIBGE");
            retorno.IdentificacaoVara = outrasInfos.Campo<string>("IdentificacaoVara");
            retorno.NovaValidadeIni = outrasInfos.Campo<DateTime?>("NovaValidadeIni");
            retorno.NovaValidadeFim = outrasInfos.Campo<DateTime?>("NovaValidadeFim");

            // The parameter is added again so the suspension query also binds :EventoeSocial.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            var sqlInfSusp = ServicoDeDados.ExecutarConsulta(@"
            Select
                CodigoIndicSuspProc,
                IndicativoDecisao,
                DataDecisao,
                IndicativoDeposito
            From
                RheSocialEventos1070InfoSusp
            Where
                EventoeSocial = :EventoeSocial
        ").Rows;

            // Each row becomes one suspension appended to the existing list, and DataDecisao is
            // read as non-nullable. Two rows give two entries.
            if (sqlInfSusp != null && sqlInfSusp.Count > 0)
            {
                foreach (DataRow dadosProcInfoSusp in sqlInfSusp)
                {
                    retorno.InformacoesDeSuspensao.Add(new EventoDeProcessoAdministrativoInformacoesDeSuspensao()
                    {
                        CodigoIndicSuspProc = dadosProcInfoSusp.Campo<string>("CodigoIndicSuspProc"),
                        IndicativoDecisao = dadosProcInfoSusp.Campo<string>("IndicativoDecisao"),
                        DataDecisao = dadosProcInfoSusp.Campo<DateTime>("DataDecisao"),
                        IndicativoDeposito = dadosProcInfoSusp.Campo<string>("IndicativoDeposito"),                        
                    });
                }
            }

            return retorno;
        }

        /// <summary>
        /// The shared edit runs first, then EditarCamposBase updates the base fields in
        /// RHeSocialEventos1070.
        /// </summary>
        public override void Editar(EventoDeProcessoAdministrativo Evento)
        {
            base.Editar(Evento);

            EditarCamposBase(Evento, "RHeSocialEventos1070");
        }

        /// <summary>
        /// Builds the S-1070 envelope: Id from EventoeSocial, header from settings and the
        /// common-information service, and an empty infoProcesso that the chosen mapper fills.
        /// </summary>
        public override EventoDoeSocialDeProcessoAdministrativo MapearEventoParaEventoDoeSocial(EventoDeProcessoAdministrativo Evento)
        {
            var eventosAEnviar = new EventoDoeSocialDeProcessoAdministrativo
            {
                evtTabProcesso = new eSocialEvtTabProcesso
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeCadastro
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor()
                    },
                    ideEmpregador = new TEmpregador
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                        
                    },
                    infoProcesso = new eSocialEvtTabProcessoInfoProcesso()
                }
            };

            // Only the mapper calls are wrapped; failures while building the header propagate as
            // they are.
            try
            {
                // An operation type outside the three handled values leaves infoProcesso.Item
                // null.
                if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                {
                    eventosAEnviar.evtTabProcesso.infoProcesso.Item = MapearEventoParaInclusao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                {
                    eventosAEnviar.evtTabProcesso.infoProcesso.Item = MapearEventoParaAlteracao(Evento);
                }
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                {
                    eventosAEnviar.evtTabProcesso.infoProcesso.Item = MapearEventoParaExclusao(Evento);
                }
            }
            catch (Exception ex)
            {
                // Rethrows with the operation description and event id, keeping the original
                // exception as the inner one.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-1070 - Tabela de Processos Administrativos/Judiciais. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }

            return eventosAEnviar;
        }
        #endregion
    }
}
