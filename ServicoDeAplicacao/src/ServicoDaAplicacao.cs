/*
 * Runs the service's cycle of sending eSocial event lots and querying how they were processed. The
 * constructor gives Transmitir to the listener as its Escutar callback, with the interval taken
 * from user settings. Iniciar and Parar start and stop that listener. Each Transmitir run
 * refreshes digital certificates and eSocial service information. It then either queries the lot
 * already in processing or, when there is none, builds, validates and sends a new lot, locking
 * that lot's events through the lot service. The log helpers turn each parsed web service return
 * into multi-line text.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

using ServicoDeComunicacao;
using StructureMap;

using Dominio.Base.Escuta;
using Dominio.Base.Logs;
using Dominio.Base.Lotes;
using Dominio.Base.Lotes.Entidades;
using Dominio.Base.Lotes.EntidadesDoeSocial;
using Dominio.Base.Lotes.EntidadesDoeSocial.Envio;
using Dominio.Base.Lotes.EntidadesDoeSocial.Evento;
using Dominio.Base.Lotes.EntidadesDoeSocial.Lote;
using Dominio.Base.Lotes.Servicos;
using Dominio.Base.Xml.Servicos;
using Dominio.Base.Xml.Entidades;
using Dominio.Base.Extensoes;
using Dominio.Base.TiposComplexos;
using Dominio.Base.Assinatura.Servicos;
using Dominio.Base.Assinatura.Entidades;
using Dominio.Base.Configuracoes;
using Dominio.Base.Facilidades;

namespace ServicoDeAplicacao
{
    public class ServicoDaAplicacao : IServicoDaAplicacao
    {
        #region Atributos

        /// <summary>
        /// All collaborators come from the constructor and no field is reassigned afterwards, so
        /// every listener callback uses the same instances.
        /// </summary>
        private ConfiguracaoDaAplicacao _configuracaoDaAplicacao;
        private IServicoDeEscuta _ServicoDeEscuta;
        private IServicoDeCertificadoDigital _ServicoDeCertificadoDigital;
        private IServicoDeTransmissao _ServicoDeTransmissao;
        private IServicoDeLote _ServicoDeLote;
        private IServicoDeXmlDoeSocial _ServicoDeXmlDoeSocial;
        private IAgenteDeLog _agenteDeLog;
        private IServicoDeInformacoesComuns _servicoDeInformacoesComuns;

        #endregion

        #region Construtor

        public ServicoDaAplicacao
        (
            ConfiguracaoDaAplicacao configuracaoDaAplicacao, IAgenteDeLog agenteDeLog,
            IServicoDeEscuta servicoDeEscuta, IServicoDeCertificadoDigital servicoDeCertificadoDigital,
            IServicoDeTransmissao servicoDeTransmissao, IServicoDeLote servicoDeLote, IServicoDeXmlDoeSocial servicoDeXmlDoeSocial,
            IServicoDeInformacoesComuns servicoDeInformacoesComuns
        )
        {
            _configuracaoDaAplicacao = configuracaoDaAplicacao;
            this._agenteDeLog = agenteDeLog;
            this._ServicoDeEscuta = servicoDeEscuta;
            this._ServicoDeCertificadoDigital = servicoDeCertificadoDigital;
            this._ServicoDeTransmissao = servicoDeTransmissao;
            this._ServicoDeLote = servicoDeLote;
            this._ServicoDeXmlDoeSocial = servicoDeXmlDoeSocial;
            this._servicoDeInformacoesComuns = servicoDeInformacoesComuns;

            // The listener interval comes from the user settings and is set here, before Iniciar
            // starts the listener.
            _ServicoDeEscuta.IntervaloDeTempoEmSegundos = _configuracaoDaAplicacao.UserSettings.IntervaloDeMonitoracaoDeEventosEmSegundos;

            // Transmitir catches and logs every exception itself, so a failing cycle does not
            // raise anything out of this callback.
            _ServicoDeEscuta.Escutar = Transmitir;
        }
        
        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Wraps any transport failure in a generic communication exception and keeps the original
        /// as InnerException, so the root cause stays attached.
        /// </summary>
        private string Enviar(string Xml)
        {
            try
            {
                return _ServicoDeTransmissao.Enviar(Xml);
            }
            catch (Exception ex)
            {
                throw new Exception("Falha na comunicação com o Web Service do eSocial.", ex);
            }
        }

        /// <summary>
        /// Wraps failures the same way as Enviar, for the lot processing query.
        /// </summary>
        private string Consultar(string Xml)
        {
            try
            {
                return _ServicoDeTransmissao.Consultar(Xml);
            }
            catch (Exception ex)
            {
                throw new Exception("Falha na comunicação com o Web Service do eSocial.", ex);
            }
        }

        /// <summary>
        /// Builds the log text for a lot send reply: the caller's heading, then identification and
        /// reception data, the response code and any occurrences.
        /// </summary>
        private string ObterLogDeRetornoDoEnvioDoLoteDeEventos(string Log, Lote Lote, RetornoEnvioLoteEventos Retorno)
        {
            string _Log = string.Format("{0} \n", Log);

            // Identification and reception data are written only when the reply carries an
            // employer. In that case the transmitter and reception parts have no null checks of
            // their own, and dhRecepcao is nullable, so .Value needs a reception time in the
            // reply.
            if (Retorno.retornoEnvioLoteEventos.ideEmpregador != null)
            {
                _Log += string.Format("Empregador: {0} \n", Retorno.retornoEnvioLoteEventos.ideEmpregador.nrInsc);
                _Log += string.Format("Transmissor: {0} \n", Retorno.retornoEnvioLoteEventos.ideTransmissor.nrInsc);
                _Log += string.Format("Lote: {0} \n", Lote.LoteeSocial);
                _Log += string.Format("Protocolo do Envio: {0} \n", Retorno.retornoEnvioLoteEventos.dadosRecepcaoLote.protocoloEnvio);
                _Log += string.Format("Data e Hora da Recepção: {0} \n", Retorno.retornoEnvioLoteEventos.dadosRecepcaoLote.dhRecepcao.Value.ToString("dd/MM/yyyy HH:mm:ss.fff"));
                _Log += string.Format("Versão do Aplicativo de Recepção: {0} \n", Retorno.retornoEnvioLoteEventos.dadosRecepcaoLote.versaoAplicativoRecepcao);
            }

            _Log += string.Format("Resposta: {0} - {1} \n", Retorno.retornoEnvioLoteEventos.status.cdResposta, Retorno.retornoEnvioLoteEventos.status.descResposta);
            // Occurrences are joined with a newline, so the text ends with no trailing newline.
            // For example, two occurrences give the header line followed by two indented lines.
            // When there are none, nothing is appended.
            _Log += Retorno.retornoEnvioLoteEventos.status.ocorrencias.Count > 0 ?
                    " ========== Ocorrências ========== \n" +
                    string.Join("\n",
                    Retorno.retornoEnvioLoteEventos.status.ocorrencias.Select(x =>
                    string.Format("    Código: {0} - Descrição: {1} - Tipo: {2} - Localização: {3}",
                    x.codigo, x.descricao, x.tipo, x.localizacao)).ToArray()) :
                    string.Empty;

            return _Log;
        }
        
        /// <summary>
        /// Formats the return for one event. Every section is read without null checks, so the
        /// employer, reception, processing and receipt parts must all be present.
        /// </summary>
        private string ObterLogDeRetornoDoProcessamentoDoEvento(RetornoEvento Retorno)
        {
            string _Log = string.Format("Empregador: {0} \n", Retorno.retornoEvento.ideEmpregador.nrInsc);
            _Log += string.Format("Data e Hora da Recepção: {0} \n", Retorno.retornoEvento.recepcao.dhRecepcao.ToString("dd/MM/yyyy HH:mm:ss.fff"));
            _Log += string.Format("Versão do Aplicativo de Recepção: {0} \n", Retorno.retornoEvento.recepcao.versaoAppRecepcao);
            _Log += string.Format("Protocolo de Envio do Lote: {0} \n", Retorno.retornoEvento.recepcao.protocoloEnvioLote);
            _Log += string.Format("Versão do Aplicativo de Processamento: {0} \n", Retorno.retornoEvento.processamento.versaoAppProcessamento);
            _Log += string.Format("Data e Hora do Processamento: {0} \n", Retorno.retornoEvento.processamento.dhProcessamento.ToString("dd/MM/yyyy HH:mm:ss.fff"));
            _Log += string.Format("Número do Recibo: {0} \n", Retorno.retornoEvento.recibo.nrRecibo);
            _Log += string.Format("Hash: {0} \n", Retorno.retornoEvento.recibo.hash);
            _Log += string.Format("Resposta: {0} - {1} \n", Retorno.retornoEvento.processamento.cdResposta, Retorno.retornoEvento.processamento.descResposta);
            _Log += Retorno.retornoEvento.processamento.ocorrencias.Count > 0 ?
                    "\n ========== Ocorrências ========== \n" +
                    string.Join("\n",
                    Retorno.retornoEvento.processamento.ocorrencias.Select(x =>
                    string.Format("Código: {0} - Descrição: {1} - Tipo: {2} - Localização: {3}",
                    x.codigo, x.descricao, x.tipo, x.localizacao)).ToArray()) :
                    string.Empty;

            return _Log;
        }

        /// <summary>
        /// Log for a processing query reply: the heading, the lot and reception data, the estimated
        /// time, the response, lot-level occurrences, and then one block per returned event.
        /// </summary>
        private string ObterLogDeRetornoDoProcessamentoDoLote(string Log, Lote Lote, RetornoProcessamentoLote Retorno)
        {
            string _Log = string.Format("{0} \n", Log);
            _Log += string.Format("Empregador: {0} \n", Retorno.retornoProcessamentoLoteEventos.ideEmpregador.nrInsc);
            _Log += string.Format("Transmissor: {0} \n", Retorno.retornoProcessamentoLoteEventos.ideTransmissor.nrInsc);
            _Log += string.Format("Lote: {0} \n", Lote.LoteeSocial);
            _Log += string.Format("Protocolo do Envio: {0} \n", Retorno.retornoProcessamentoLoteEventos.dadosRecepcaoLote.protocoloEnvio);
            _Log += string.Format("Data e Hora da Recepção: {0} \n", Retorno.retornoProcessamentoLoteEventos.dadosRecepcaoLote.dhRecepcao.ToString("dd/MM/yyyy HH:mm:ss.fff"));
            _Log += string.Format("Versão do Aplicativo de Recepção: {0} \n", Retorno.retornoProcessamentoLoteEventos.dadosRecepcaoLote.versaoAplicativoRecepcao);
            _Log += string.Format("Versão do Aplicativo de Processamento do Lote: {0} \n", Retorno.retornoProcessamentoLoteEventos.dadosProcessamentoLote.versaoAplicativoProcessamentoLote);
            _Log += string.Format("Tempo Estimado para Conclusão: {0} segundos \n", Retorno.retornoProcessamentoLoteEventos.status.tempoEstimadoConclusao);
            _Log += string.Format("Resposta: {0} - {1} \n", Retorno.retornoProcessamentoLoteEventos.status.cdResposta, Retorno.retornoProcessamentoLoteEventos.status.descResposta);
            _Log += Retorno.retornoProcessamentoLoteEventos.status.ocorrencias.Count > 0 ?
                    "\n Ocorrências: \n" +
                    string.Join("\n",
                    Retorno.retornoProcessamentoLoteEventos.status.ocorrencias.Select(x =>
                    string.Format("Código: {0} - Descrição: {1} - Tipo: {2} - Localização: {3}",
                    x.codigo, x.descricao, x.tipo, x.localizacao)).ToArray()) :
                    string.Empty;
            // Each event's retornoEvento is an XML element inside the reply. Its OuterXml is
            // parsed again into a RetornoEvento and formatted by
            // ObterLogDeRetornoDoProcessamentoDoEvento, and the blocks are joined with newlines.
            _Log += Retorno.retornoProcessamentoLoteEventos.retornoEventos.evento.Count > 0 ?
                    "\n ========== Eventos ========== \n\n" +
                    string.Join("\n",
                    Retorno.retornoProcessamentoLoteEventos.retornoEventos.evento.Select(x =>
                    {
                        string _LogProcessamentoEvento = string.Format("Evento: {0} \n", x.Id);
                        // This XML service is resolved from the StructureMap ObjectFactory instead
                        // of the injected _ServicoDeXmlDoeSocial field, so it depends on that
                        // container being configured.
                        RetornoEvento _RetornoProcessamentoEvento = ObjectFactory.GetInstance<IServicoDeXmlDoeSocial>().GerarObjeto<RetornoEvento>(x.retornoEvento.OuterXml);
                        _LogProcessamentoEvento += ObterLogDeRetornoDoProcessamentoDoEvento(_RetornoProcessamentoEvento);
                        return _LogProcessamentoEvento;
                    }).ToArray()) :
                    string.Empty;

            return _Log;
        }

        #endregion

        #region Transmissao

        /// <summary>
        /// One listener cycle. Log is set to the message for each step before that step runs, so
        /// the catch block reports which stage failed, together with the exception.
        /// </summary>
        private void Transmitir()
        {
            string Log = string.Empty;

            try
            {
                #region Informações

                Log = "Falha ao Atualizar Certificados Digitais (RHESOCIALCERTIFICADOSDIGITAIS).";

                // Certificates and service information are refreshed before any lot work, so a
                // failure here skips both sending and querying for this cycle.
                _ServicoDeCertificadoDigital.Atualizar();

                Log = "Falha ao Atualizar informações do serviço do eSocial (RHINFOSERVICOESOCIAL).";

                _servicoDeInformacoesComuns.AtualizarInformacoesDoServicoDoeSocial();

                #endregion

                #region Lotes

                // Only one lot is handled per cycle. While a lot is in processing, no new lot is
                // sent and its status is queried instead.
                Lote _Lote = _ServicoDeLote.ObterLoteEmProcessamento();

                if (_Lote == null)
                {
                    Log = "Falha ao enviar lotes.";

                    GerenciarTransmissaoDoLote();
                }
                else
                {
                    Log = "Falha ao consultar lotes.";

                    GerenciarConsultaDeProcessamentoDoLote(_Lote);
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions stop here and nothing is rethrown to the listener.
                _agenteDeLog.EscreverComExcecao(Log, ex);
            }
        }

        /// <summary>
        /// Builds, sends and records a new lot. When the lot service returns null there is nothing
        /// to send, and the method returns without doing anything.
        /// </summary>
        private void GerenciarTransmissaoDoLote()
        {
            Lote LoteEnvio = _ServicoDeLote.ObterNovoLote();

            if (LoteEnvio != null)
            {
                // The certificate is loaded for the company of the first event only. First throws
                // on an empty event list, and that happens before any event is locked.
                _ServicoDeCertificadoDigital.Carregar(LoteEnvio.Eventos.First().Evento.Empresa);

                // Locking happens outside the try. From here on, any failure inside the try
                // unlocks the events before rethrowing. On success they stay locked until a later
                // processing query unlocks them.
                _ServicoDeLote.BloquearEventos(LoteEnvio.Eventos);

                try
                {
                    EnvioLoteEventos EnvioDoLote = _ServicoDeLote.MapearEnvioDeLoteDeEventos(LoteEnvio);

                    XmlTextoDoeSocial XmlParaEnvio = _ServicoDeXmlDoeSocial.GerarXmlTexto(EnvioDoLote);

                    #region Log (XML do Lote)

                    // The XML is logged before the validation check, so invalid XML still shows up
                    // in the log when LogarXml is on.
                    if (_configuracaoDaAplicacao.AppSettings.LogarXml)
                    {
                        _agenteDeLog.EscreverComAreaDeTexto(XmlParaEnvio.Xml, "XML do Lote para Envio");
                    }

                    #endregion

                    // Validation errors from XML generation stop the send. The throw reaches the
                    // catch below, which unlocks the events.
                    if (XmlParaEnvio.ErrosValidacao.Count > 0)
                    {
                        throw new Exception("Foram encontradas inconsistências na geração do XML para 'Envio do Lote de Eventos'.\n" + string.Join(Environment.NewLine, XmlParaEnvio.ErrosValidacao.ToArray()));
                    }

                    // Enviar turns transport failures into an exception that the catch below
                    // handles, which unlocks the events.
                    string RetornoDoEnvioDoLote = Enviar(XmlParaEnvio.Xml);

                    #region Log (XML de Retorno do Lote)

                    if (_configuracaoDaAplicacao.AppSettings.LogarXml)
                    {
                        _agenteDeLog.EscreverComAreaDeTexto(RetornoDoEnvioDoLote, "XML de Retorno do Envio do Lote");
                    }

                    #endregion

                    RetornoEnvioLoteEventos ObjetoDeRetornoDoEnvioDoLote = null;

                    try
                    {
                        // Parse failures are rewrapped with a message naming the send operation.
                        // Like other failures in this block, they unlock the events.
                        ObjetoDeRetornoDoEnvioDoLote = _ServicoDeXmlDoeSocial.GerarObjeto<RetornoEnvioLoteEventos>(RetornoDoEnvioDoLote);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Não foi possível interpretar o retorno do 'Envio do Lote de Eventos' do WebService do eSocial.", ex);
                    }

                    // The response code is mapped to the enum, and only received-with-success and
                    // received-with-warnings count as accepted.
                    EnumeradorDeRespostaEnvioDoLote Resposta = ExtensaoDeEnumerador.ObterEnumeradorPeloValor<EnumeradorDeRespostaEnvioDoLote>(ObjetoDeRetornoDoEnvioDoLote.retornoEnvioLoteEventos.status.cdResposta);

                    if (Resposta == EnumeradorDeRespostaEnvioDoLote.LoteRecebidoComSucesso || Resposta == EnumeradorDeRespostaEnvioDoLote.LoteRecebidoComAdvertencias)
                    {
                        _ServicoDeLote.PersistirRetornoDoEnvioDoLote(LoteEnvio, ObjetoDeRetornoDoEnvioDoLote);
                        _agenteDeLog.Escrever(ObterLogDeRetornoDoEnvioDoLoteDeEventos("Lote enviado com sucesso", LoteEnvio, ObjetoDeRetornoDoEnvioDoLote));
                    }
                    else
                    {
                        // Any other code becomes an exception whose message is the full formatted
                        // reply. Transmitir logs it under the send failure message, and the events
                        // are unlocked first.
                        throw new Exception(ObterLogDeRetornoDoEnvioDoLoteDeEventos("Ocorreu um problema no retorno do envio do lote", LoteEnvio, ObjetoDeRetornoDoEnvioDoLote));
                    }
                }
                catch (Exception)
                {
                    _ServicoDeLote.DesbloquearEventos(LoteEnvio.Eventos);
                    // A bare throw keeps the original stack trace for the log written by
                    // Transmitir.
                    throw;
                }
            }
        }

        /// <summary>
        /// Queries the processing status of a lot that was already sent. Transmitir only calls this
        /// with a non-null lot.
        /// </summary>
        private void GerenciarConsultaDeProcessamentoDoLote(Lote Lote)
        {
            if (Lote != null)
            {
                // As in sending, the certificate comes from the company of the first event.
                _ServicoDeCertificadoDigital.Carregar(Lote.Eventos.First().Evento.Empresa);

                ConsultaLoteEventos ConsultaDoProcessamentoDoLote = _ServicoDeLote.MapearConsultaDeLoteDeEventos(Lote);

                XmlTextoDoeSocial XmlParaConsultaDoProcessamentoDoLote = _ServicoDeXmlDoeSocial.GerarXmlTexto(ConsultaDoProcessamentoDoLote);
                // Validation here is a separate Validar call whose result replaces the generated
                // XML text, and that result's ErrosValidacao decide whether the query goes out.
                XmlParaConsultaDoProcessamentoDoLote = _ServicoDeXmlDoeSocial.Validar(ConsultaDoProcessamentoDoLote, XmlParaConsultaDoProcessamentoDoLote);

                #region Log (XML da Consulta do Processamento do Lote)

                if (_configuracaoDaAplicacao.AppSettings.LogarXml)
                {
                    _agenteDeLog.EscreverComAreaDeTexto(XmlParaConsultaDoProcessamentoDoLote.Xml, "XML da Consulta do Lote");
                }

                #endregion

                if (XmlParaConsultaDoProcessamentoDoLote.ErrosValidacao.Count > 0)
                {
                    throw new Exception("Foram encontradas inconsistências na geração do XML para 'Consulta do Processamento do Lote'.\n" + string.Join("\n", XmlParaConsultaDoProcessamentoDoLote.ErrosValidacao.ToArray()));
                }

                // Consultar wraps transport failures. This method has no catch, so they go
                // straight to Transmitir and the lot's events are not unlocked here.
                string RetornoDoProcessamentoDoLote = Consultar(XmlParaConsultaDoProcessamentoDoLote.Xml);

                #region Log (XML de Retorno do Processamento do Lote)

                if (_configuracaoDaAplicacao.AppSettings.LogarXml)
                {
                    _agenteDeLog.EscreverComAreaDeTexto(RetornoDoProcessamentoDoLote, "XML de Retorno do Processamento do Lote");
                }

                #endregion

                RetornoProcessamentoLote ObjetoDeRetornoDoProcessamentoDoLote = null;

                try
                {
                    // Parse failures are rewrapped with a message naming the query operation and
                    // reach Transmitir's catch.
                    ObjetoDeRetornoDoProcessamentoDoLote = _ServicoDeXmlDoeSocial.GerarObjeto<RetornoProcessamentoLote>(RetornoDoProcessamentoDoLote);
                }
                catch (Exception ex)
                {
                    throw new Exception("Não foi possível interpretar o retorno da 'Consulta do Processamento do Lote' do WebService do eSocial.", ex);
                }

                EnumeradorDeRespostaProcessamentoDoLote RespostaDoRetornoDoProcessamentoDoLote = ExtensaoDeEnumerador.ObterEnumeradorPeloValor<EnumeradorDeRespostaProcessamentoDoLote>(ObjetoDeRetornoDoProcessamentoDoLote.retornoProcessamentoLoteEventos.status.cdResposta);

                // Success, warnings and still-awaiting codes persist the return and write it as an
                // ordinary log entry. Any other code is only logged as an error and does not
                // throw, so Transmitir's catch is not reached in that case.
                if (RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.LoteProcessadoComSucesso || RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.LoteProcessadoComAdvertencias || RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.LoteAguardandoProcessamento)
                {
                    _ServicoDeLote.PersistirRetornoDoProcessamentoDoLote(Lote, ObjetoDeRetornoDoProcessamentoDoLote);
                    _agenteDeLog.Escrever(ObterLogDeRetornoDoProcessamentoDoLote("Lote processado com sucesso", Lote, ObjetoDeRetornoDoProcessamentoDoLote));
                }
                else
                {
                    _agenteDeLog.EscreverComErro(ObterLogDeRetornoDoProcessamentoDoLote("Ocorreu um erro no Retorno do Processamento do Lote", Lote, ObjetoDeRetornoDoProcessamentoDoLote));
                }

                // Events are unlocked for every code listed here, whether accepted, awaiting or
                // rejected as incorrect. For any code not listed, the events stay locked.
                if (RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.LoteAguardandoProcessamento ||
                    RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.LoteProcessadoComSucesso ||
                    RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.LoteProcessadoComAdvertencias ||
                    RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.LoteIncorretoErroPreenchimento ||
                    RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.LoteIncorretoSchemaInvalido ||
                    RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.LoteIncorretoVersaoSchemaNaoPermitida ||
                    RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.LoteIncorretoLoteNuloOuVazio ||
                    RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.SolicitacaoDeConsultaIncorretaErroPreenchimento ||
                    RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.SolicitacaoDeConsultaIncorretaSchemaInvalido ||
                    RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.SolicitacaoDeConsultaIncorretaVersaoSchemaNaoPermitida ||
                    RespostaDoRetornoDoProcessamentoDoLote == EnumeradorDeRespostaProcessamentoDoLote.SolicitacaoDeConsultaIncorretaConsultaNulaOuVazia)
                {
                    _ServicoDeLote.DesbloquearEventos(Lote.Eventos);
                }
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Service information is initialized before the listener starts, so it is in place ahead
        /// of the first Transmitir run.
        /// </summary>
        public void Iniciar()
        {
            _servicoDeInformacoesComuns.IniciarInformacoesDoServicoDoeSocial();
            _ServicoDeEscuta.Iniciar();
        }

        public void Parar()
        {
            _agenteDeLog.Encerrar();
            _ServicoDeEscuta.Parar();
        }

        #endregion
    }
}
