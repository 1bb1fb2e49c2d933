/*
 * Turns a batch of eSocial events into the envelope objects for sending and querying, and switches
 * the lock state of the events the batch holds. For each batch event, its type goes to the service
 * factory, which returns an event-specific service that is called through dynamic dispatch to
 * load, edit or map the event by its eSocial id. Send mapping turns each event into XML, signs it,
 * optionally logs it and adds it to the envelope only while validation reports no errors. Reading
 * batches and storing their returns are passed straight to the repository.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Dominio.Base.Configuracoes;
using Dominio.Base.Lotes.Entidades;
using Dominio.Base.Lotes.EntidadesDoeSocial;
using Dominio.Base.Logs;
using Dominio.Base.Lotes.Repositorios;
using Dominio.Base.Extensoes;
using Dominio.Base.Lotes.EntidadesDoeSocial.Envio;
using Dominio.Base.TiposComplexos;
using Dominio.Base.Lotes.EntidadesDoeSocial.Lote;
using Dominio.Base.Xml.Servicos;

namespace Dominio.Base.Lotes.Servicos
{
    public class ServicoDeLote : IServicoDeLote
    {
        private ConfiguracaoDaAplicacao _configuracaoDaAplicacao;
        private IAgenteDeLog _agenteDeLog;
        private IRepositorioDeLote _repositorio;
        /// <summary>
        /// Gives the service for an eSocial event type, or null when none exists; every loop here
        /// turns that null into an exception naming the type's enum value.
        /// </summary>
        private IFabricaDeServico _fabricaDeServico;
        private IServicoDeXmlDoeSocial _servicoDeXmlDoeSocial;

        public ServicoDeLote(ConfiguracaoDaAplicacao configuracaoDaAplicacao, IAgenteDeLog agenteDeLog, IRepositorioDeLote repositorio, IFabricaDeServico fabricaDeServico, IServicoDeXml servicoDeXml, IServicoDeXmlDoeSocial servicoDeXmlDoeSocial)
        {
            this._configuracaoDaAplicacao = configuracaoDaAplicacao;
            this._agenteDeLog = agenteDeLog;
            this._repositorio = repositorio;
            this._fabricaDeServico = fabricaDeServico;
            this._servicoDeXmlDoeSocial = servicoDeXmlDoeSocial;
        }

        public Lote ObterPorId(String Id)
        {
            throw new NotImplementedException();
        }

        public void Editar(Lote Lote)
        {
            throw new NotImplementedException();
        }

        public void Excluir(Lote Lote)
        {
            throw new NotImplementedException();
        }

        public void Inserir(Lote Lote)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Sets each listed event to Bloqueado by loading it through its type's service and saving
        /// it back; an exception mid-loop leaves the earlier events already saved as locked.
        /// </summary>
        public void BloquearEventos(List<EventoDoLote> Eventos) 
        {
            foreach (var eventoDoLote in Eventos) 
            {
                // Calls on this service are bound at run time, so a service without a matching
                // ObterPorId or Editar fails only when that call is reached.
                dynamic servicoDeEvento = _fabricaDeServico.CriarInstancia(eventoDoLote.Evento.TipoEventoeSocial);

                if (servicoDeEvento == null)
                    throw new Exception("Não foi possível bloquear os eventos. Evento " + ((Enum)eventoDoLote.Evento.TipoEventoeSocial).ObterValorDoEnumerador() +
                        " não implementado.");

                dynamic evento = servicoDeEvento.ObterPorId(eventoDoLote.Evento.EventoeSocial);
                evento.BloqueioEventoeSocial = EnumeradorDeBloqueioEventoeSocial.Bloqueado;
                servicoDeEvento.Editar(evento);
            }
        }

        /// <summary>
        /// Sets each listed event back to Desbloqueado, and also throws when the event id is not
        /// found by its service.
        /// </summary>
        public void DesbloquearEventos(List<EventoDoLote> Eventos)
        {
            foreach (var eventoDoLote in Eventos)
            {
                dynamic servicoDeEvento = _fabricaDeServico.CriarInstancia(eventoDoLote.Evento.TipoEventoeSocial);

                if (servicoDeEvento == null)
                    throw new Exception("Evento " + ((Enum)eventoDoLote.Evento.TipoEventoeSocial).ObterValorDoEnumerador() + " não implementado.");

                dynamic evento = servicoDeEvento.ObterPorId(eventoDoLote.Evento.EventoeSocial);

                if (evento == null)
                    throw new Exception("Evento " + eventoDoLote.Evento.EventoeSocial + " não encontrado.");

                evento.BloqueioEventoeSocial = EnumeradorDeBloqueioEventoeSocial.Desbloqueado;

                servicoDeEvento.Editar(evento);
            }
        }

        public Lote ObterLoteEmProcessamento() {
            return _repositorio.ObterLoteEmProcessamento();
        }

        public Lote ObterNovoLote() {
            return _repositorio.ObterNovoLote();
        }

        /// <summary>
        /// Stores the reply to sending the batch against that batch.
        /// </summary>
        public void PersistirRetornoDoEnvioDoLote(Lote Lote, RetornoEnvioLoteEventos Retorno) {
            _repositorio.PersistirRetornoDoEnvioDoLote(Lote, Retorno);
        }

        /// <summary>
        /// Stores the reply to the processing query against that batch.
        /// </summary>
        public void PersistirRetornoDoProcessamentoDoLote(Lote Lote, RetornoProcessamentoLote Retorno) 
        {
            _repositorio.PersistirRetornoDoProcessamentoDoLote(Lote, Retorno);
        }
        
        public EnvioLoteEventos MapearEnvioDeLoteDeEventos(Lote Lote) 
        {
            // The group code is the enum's value text passed to Convert.ToInt32, so it must be
            // numeric text; both inscription types are converted to sbyte.
            EnvioLoteEventos envioLoteEventos = new EnvioLoteEventos()
            {
                envioLoteEventos = new eSocialEnvioLoteEventos()
                {
                    grupo = Convert.ToInt32(Lote.Grupo.ObterValorDoEnumerador()),
                    ideEmpregador = new TIdeEmpregador()
                    {
                        tpInsc = Lote.IdentificaoEmpregador.TipoInscricao.ConverterParaSByte(),
                        nrInsc = Lote.IdentificaoEmpregador.NumeroInscricao
                    },
                    ideTransmissor = new TIdeTransmissor()
                    {
                        tpInsc = Lote.IdentificaoTransmissor.TipoInscricao.ConverterParaSByte(),
                        nrInsc = Lote.IdentificaoTransmissor.NumeroInscricao
                    },
                    eventos = new eSocialEnvioLoteEventosEventos()
                    {
                        evento = new List<TArquivoEsocial>()
                    }
                }
            };

            List<String> msgsErro = new List<String>();

            // Events are mapped in the order of Lote.Eventos, and valid ones are added to the
            // envelope in that same order.
            foreach (EventoDoLote eventoDoLote in Lote.Eventos)
            {
                dynamic servicoDeEvento = _fabricaDeServico.CriarInstancia(eventoDoLote.Evento.TipoEventoeSocial);

                if (servicoDeEvento == null)
                    throw new Exception("Evento " + ((Enum)eventoDoLote.Evento.TipoEventoeSocial).ObterValorDoEnumerador() + " não implementado.");

                dynamic evento = servicoDeEvento.ObterPorId(eventoDoLote.Evento.EventoeSocial);

                if (evento == null)
                    throw new Exception("Evento " + eventoDoLote.Evento.EventoeSocial + " não encontrado.");

                // The event's own service builds the object in eSocial schema form; that object is
                // then serialized and the signed element replaces the unsigned one.
                dynamic eventoDoeSocial = servicoDeEvento.MapearEventoeSocial(evento);

                dynamic xmlElemento = _servicoDeXmlDoeSocial.GerarXmlElemento(eventoDoeSocial);
                xmlElemento = _servicoDeXmlDoeSocial.Assinar(xmlElemento);

                // When enabled, the signed XML is logged before validation is checked, so an
                // invalid event is logged too.
                if (_configuracaoDaAplicacao.AppSettings.LogarXml)
                    _agenteDeLog.EscreverComAreaDeTexto(xmlElemento.Xml.OuterXml, "XML do Evento Assinado para Envio");

                if (xmlElemento.ErrosValidacao.Count == 0)
                {
                    // The envelope entry's Id is the event's eSocial id and its content is the
                    // signed XML cast to XmlElement.
                    envioLoteEventos.envioLoteEventos.eventos.evento.Add(new TArquivoEsocial()
                    {
                        Id = eventoDoLote.Evento.EventoeSocial,
                        Any = (XmlElement)xmlElemento.Xml
                    });
                }
                else 
                {
                    msgsErro.AddRange(xmlElemento.ErrosValidacao);

                    // Stops at the first invalid event: if the second of three events has two
                    // errors, the exception lists those two lines and the third event is never
                    // mapped.
                    break;
                }
            }

            // An envelope with any invalid event is never returned; the caller gets one exception
            // whose message joins all collected errors with line breaks.
            if (msgsErro.Count > 0)
                throw new Exception("Erros de validação do XML do lote: " + String.Join(Environment.NewLine, msgsErro));

            return envioLoteEventos;
        }

        /// <summary>
        /// Reads only the batch's NrProtocoloeSocial, so the query envelope is meaningful only once
        /// that protocol number is set on the batch.
        /// </summary>
        public ConsultaLoteEventos MapearConsultaDeLoteDeEventos(Lote Lote)
        {
            ConsultaLoteEventos consultaLoteEventos = new ConsultaLoteEventos() 
            {
                consultaLoteEventos = new eSocialConsultaLoteEventos() 
                {
                    protocoloEnvio = Lote.NrProtocoloeSocial
                }
            };

            return consultaLoteEventos;
        }
    }
}
