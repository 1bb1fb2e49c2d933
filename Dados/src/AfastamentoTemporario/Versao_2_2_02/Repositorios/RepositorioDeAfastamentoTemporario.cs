/*
 * Loads, saves and maps S-2230 temporary-leave events on top of the generic event repository.
 * Reading lets the base class build the common event first, then runs the leave query and copies
 * its first row onto that same object. Saving runs the base edit and then a second update tied to
 * the leave table. Mapping builds the eSocial object tree and fills either the leave-start or the
 * leave-end block, depending on GrupoDeAfastamento. Certificate and union groups are added only
 * when their source fields have values.
 */
using System;
using System.Collections.Generic;
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.AfastamentoTemporario.Versao_2_2_02.Entidades;
using Dominio.AfastamentoTemporario.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.AfastamentoTemporario.Versao_2_2_02.Repositorios;
using Dominio.Base.Extensoes;
using Dados.AfastamentoTemporario.Versao_2_2_02.Operacoes;

namespace Dados.AfastamentoTemporario.Versao_2_2_02.Repositorios
{
    /// <summary>
    /// Members used below but not declared here, such as ServicoDeDados, _configuracaoDaAplicacao
    /// and _servicoDeInformacoesComuns, come from the base class.
    /// </summary>
    public class RepositorioDeAfastamentoTemporario : RepositorioDeEvento<EventoDeAfastamentoTemporario, EventoDoeSocialDeAfastamentoTemporario>, IRepositorioDeAfastamentoTemporario
    {
        /// <summary>
        /// Combines two reads under the same EventoeSocial key. The base lookup supplies the common
        /// event data, and this method overlays the leave columns on that object.
        /// </summary>
        public override EventoDeAfastamentoTemporario ObterPorId(string EventoeSocial)
        {
            var Evento = base.ObterPorId(EventoeSocial);

            // The parameter must be added before ExecutarConsulta, since the query's
            // :EventoeSocial placeholder is bound by this name.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);
            // Only the first row is used and any further rows are ignored. If the query returns no
            // row, Rows[0] throws IndexOutOfRangeException.
            var evento2230 = ServicoDeDados.ExecutarConsulta(OperacoesDeAfastamentoTemporario.Consulta).Rows[0];

            Evento.NrReciboeSocialRetificacao = evento2230.Campo<string>("NrReciboeSocialRetificacao");
            Evento.CPF = evento2230.Campo<string>("CPF");
            Evento.PIS = evento2230.Campo<string>("PIS");
            Evento.MatriculaeSocial = evento2230.Campo<string>("MatriculaeSocial");
            Evento.DataInicioOcorrencia = evento2230.Campo<DateTime>("DataInicioOcorrencia");
            Evento.MotivoAfastamentoeSocial = evento2230.Campo<string>("MotivoAfastamentoeSocial");
            Evento.TipoAcidenteTransito = evento2230.Campo<string>("TipoAcidenteTransito");
            Evento.CIDeSocial = evento2230.Campo<string>("CIDeSocial");
            // Read as a nullable int, unlike the text columns. The mapping later converts it to a
            // string for the certificate.
            Evento.QtdDiasAfast = evento2230.Campo<int?>("QtdDiasAfast");
            Evento.NomeMedico = evento2230.Campo<string>("NomeMedico");
            Evento.OrgaoClasseeSocial = evento2230.Campo<string>("OrgaoClasseeSocial");
            Evento.RegistroConselho = evento2230.Campo<string>("RegistroConselho");
            Evento.UF = evento2230.Campo<string>("UF");
            Evento.Inscricao = evento2230.Campo<string>("Inscricao");
            Evento.OnusRemuneracaoeSocial = evento2230.Campo<string>("OnusRemuneracaoeSocial");
            Evento.EfeitoRetroativoeSocial = evento2230.Campo<string>("EfeitoRetroativoeSocial");
            // The end date is nullable here. The mapping takes .Value only for group "3", so a
            // missing end date fails only at that point.
            Evento.DataTerminoOcorrencia = evento2230.Campo<DateTime?>("DataTerminoOcorrencia");
            Evento.ObservacaoAfastamento = evento2230.Campo<string>("ObservacaoAfastamento");
            Evento.GrupoDeAfastamento = evento2230.Campo<string>("GrupoDeAfastamento");
            Evento.InfoMesmoMotivo = evento2230.Campo<string>("InfoMesmoMotivo");

            return Evento;
        }

        /// <summary>
        /// The base edit runs first. EditarCamposBase then receives Tabela, which ties that second
        /// update to the S-2230 table.
        /// </summary>
        public override void Editar(EventoDeAfastamentoTemporario Evento)
        {
            base.Editar(Evento);
            EditarCamposBase(Evento, OperacoesDeAfastamentoTemporario.Tabela);
        }

        /// <summary>
        /// The header, employer and worker blocks are built before the try, so failures there are
        /// not wrapped with the S-2230 message. infoAfastamento starts empty and is filled below.
        /// </summary>
        public override EventoDoeSocialDeAfastamentoTemporario MapearEventoParaEventoDoeSocial(EventoDeAfastamentoTemporario Evento)
        {
            // nrRecibo becomes null when the stored receipt number is null or empty, so an empty
            // string never reaches the output. Id reuses the event key.
            var eventoDoeSocial = new EventoDoeSocialDeAfastamentoTemporario
            {
                evtAfastTemp = new eSocialEvtAfastTemp
                {
                    Id = Evento.EventoeSocial,
                    ideEvento = new TIdeEveTrab
                    {
                        tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                        procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                        verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor(),
                        indRetif = Evento.TipoOperacaoeSocial.ObterIndicativoDeOriginalOuRetificacao(),
                        nrRecibo = string.IsNullOrEmpty(Evento.NrReciboeSocialRetificacao) ? null : Evento.NrReciboeSocialRetificacao
                    },
                    ideEmpregador = new TEmpregador
                    {
                        tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },
                    ideVinculo = new TIdeVinculoEstag
                    {
                        cpfTrab = Evento.CPF,
                        nisTrab = Evento.PIS,
                        matricula = Evento.MatriculaeSocial
                    },
                    infoAfastamento = new eSocialEvtAfastTempInfoAfastamento()
                }
            };

            try
            {
                // Only "1" and "3" are handled: "1" fills iniAfastamento and "3" fills
                // fimAfastamento. Any other value, including null, leaves infoAfastamento with
                // neither block.
                if (Evento.GrupoDeAfastamento == "1")
                {
                    eventoDoeSocial.evtAfastTemp.infoAfastamento.iniAfastamento = new eSocialEvtAfastTempInfoAfastamentoIniAfastamento
                    {
                        codMotAfast = Evento.MotivoAfastamentoeSocial,
                        dtIniAfast = Evento.DataInicioOcorrencia,
                        tpAcidTransitoSpecified = Evento.TipoAcidenteTransito != null,
                        infoMesmoMtv = Evento.InfoMesmoMotivo,
                        observacao = Evento.ObservacaoAfastamento
                    };
                    // tpAcidTransito is converted only when the flag is set. The flag tests for
                    // null only, so an empty string counts as present and is still passed to
                    // ConverterParaSByte.
                    if (eventoDoeSocial.evtAfastTemp.infoAfastamento.iniAfastamento.tpAcidTransitoSpecified)
                    {
                        eventoDoeSocial.evtAfastTemp.infoAfastamento.iniAfastamento.tpAcidTransito = Evento.TipoAcidenteTransito.ConverterParaSByte();
                    }

                    // Certificate data is added only with a non-empty CID. The list then holds
                    // exactly one entry, built from the doctor fields even if those are empty.
                    if (!string.IsNullOrEmpty(Evento.CIDeSocial))
                    {
                        eventoDoeSocial.evtAfastTemp.infoAfastamento.iniAfastamento.infoAtestado = new List<eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestado>();
                        var atestado = new eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestado
                        {
                            codCID = Evento.CIDeSocial,
                            qtdDiasAfast = Evento.QtdDiasAfast.ConverterParaString(),
                            emitente = new eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestadoEmitente
                            {
                                nmEmit = Evento.NomeMedico,
                                ideOC = Evento.OrgaoClasseeSocial.ConverterParaSByte(),
                                nrOc = Evento.RegistroConselho,
                                ufOCSpecified = !string.IsNullOrEmpty(Evento.UF)
                            }
                        };
                        // UF is turned into the enum by its value only when non-empty, matching
                        // the ufOCSpecified flag set just above.
                        if (atestado.emitente.ufOCSpecified)
                        {
                            atestado.emitente.ufOC = Evento.UF.ObterEnumeradorPeloValor<eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoAtestadoEmitenteUfOC>();
                        }
                        eventoDoeSocial.evtAfastTemp.infoAfastamento.iniAfastamento.infoAtestado.Add(atestado);
                    }

                    // Union data is added only when Inscricao has a value, and the remuneration
                    // indicator is then converted to sbyte.
                    if (!string.IsNullOrEmpty(Evento.Inscricao))
                    {
                        eventoDoeSocial.evtAfastTemp.infoAfastamento.iniAfastamento.infoMandSind = new eSocialEvtAfastTempInfoAfastamentoIniAfastamentoInfoMandSind
                        {
                            cnpjSind = Evento.Inscricao,
                            infOnusRemun = Evento.OnusRemuneracaoeSocial.ConverterParaSByte()
                        };
                    }
                }
                else if (Evento.GrupoDeAfastamento == "3")
                {
                    // Group "3" carries only the motive, the same-motive info and the end date.
                    // .Value throws InvalidOperationException when the end date is null, and the
                    // catch below wraps that.
                    eventoDoeSocial.evtAfastTemp.infoAfastamento.fimAfastamento = new eSocialEvtAfastTempInfoAfastamentoFimAfastamento
                    {
                        codMotAfast = Evento.MotivoAfastamentoeSocial,
                        infoMesmoMtv = Evento.InfoMesmoMotivo,
                        dtTermAfast = Evento.DataTerminoOcorrencia.Value
                    };
                }
            }
            catch (Exception ex)
            {
                // Any exception raised inside the try is rethrown with the operation description
                // and event key in the message, keeping the original as InnerException.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-2230 - Afastamento Temporário. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), ex);
            }

            return eventoDoeSocial;
        }
    }
}
