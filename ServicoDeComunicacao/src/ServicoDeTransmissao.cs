using System;
using ServicoDeComunicacao.eSocialConsultarLoteEventosProducao;
using Dominio.Base.Logs;
using ServicoDeComunicacao.eSocialConsultarLoteEventosProducaoRestrita;
using ServicoDeComunicacao.eSocialEnviarLoteEventosProducao;
using ServicoDeComunicacao.eSocialEnviarLoteEventosProducaoRestrita;
using Dominio.Base.Assinatura.Servicos;
using Dominio.Base.Xml.Servicos;
using Dominio.Base.Configuracoes;
using System.ServiceModel;
using System.Xml;

namespace ServicoDeComunicacao
{
    /// <summary>
    /// Classe de serviço responsável pelo envio e consulta do lote de eventos
    /// </summary>
    public class ServicoDeTransmissao : IServicoDeTransmissao
    {
        private ConfiguracaoDaAplicacao _ConfiguracaoDaAplicacao;
        private IServicoDeCertificadoDigital _ServicoDeCertificadoDigital;
        private IServicoDeXml _ServicoDeXml;
        private IAgenteDeLog _agenteDeLog;

        /// <summary>
        /// Construtor base da classe
        /// </summary>
        /// <param name="configuracaoDaAplicacao">As configurações contidas no arquivo de configurações.</param>
        public ServicoDeTransmissao(ConfiguracaoDaAplicacao configuracaoDaAplicacao
            , IServicoDeCertificadoDigital servicoDeCertificadoDigital
            , IServicoDeXml servicoDeXml
            , IAgenteDeLog agenteDeLog)
        {
            _ConfiguracaoDaAplicacao = configuracaoDaAplicacao;
            _ServicoDeCertificadoDigital = servicoDeCertificadoDigital;
            _ServicoDeXml = servicoDeXml;
            _agenteDeLog = agenteDeLog;
        }

        /// <summary>
        /// Base de envio dos lotes para o serviço do eSocial (Cliente)
        /// </summary>
        /// <param name="Cliente">Cliente a ser tratado, ou o eSocialEnviarLoteEventosProducao ou o eSocialEnviarLoteEventosProducaoRestrita</param>
        /// <returns></returns>
        private string EnviarBase(dynamic Cliente, string XmlDoLote)
        {
            Cliente.Endpoint.Binding.OpenTimeout = new TimeSpan(0, _ConfiguracaoDaAplicacao.AppSettings.MinutosParaTimeOutDoServico, 0);
            Cliente.Endpoint.Binding.SendTimeout = new TimeSpan(0, _ConfiguracaoDaAplicacao.AppSettings.MinutosParaTimeOutDoServico, 0);
            Cliente.Endpoint.Binding.CloseTimeout = new TimeSpan(0, _ConfiguracaoDaAplicacao.AppSettings.MinutosParaTimeOutDoServico, 0);
            Cliente.Endpoint.Binding.ReceiveTimeout = new TimeSpan(0, _ConfiguracaoDaAplicacao.AppSettings.MinutosParaTimeOutDoServico, 0);

            try
            {
                Cliente.ClientCredentials.ClientCertificate.Certificate = _ServicoDeCertificadoDigital.Certificado;
                Cliente.Open();

                var RequisicaoDeEnvioDeLoteDeEventos = _ServicoDeXml.TextoParaElemento(XmlDoLote);
                var RetornoDoEnvioDoLoteDeEventos = Cliente.EnviarLoteEventos(RequisicaoDeEnvioDeLoteDeEventos);
                Cliente.Close();

                return RetornoDoEnvioDoLoteDeEventos == null
                ? null
                : RetornoDoEnvioDoLoteDeEventos.OuterXml;
            }
            finally
            {
                //Caso esteja com erro, aborta o cliente!
                if (Cliente.State != CommunicationState.Closed)
                    Cliente.Abort();
            }
        }

        /// <summary>
        /// Base de consulta dos lotes para o serviço do eSocial (Cliente)
        /// </summary>
        /// <param name="Cliente">Cliente a ser tratado, ou o eSocialConsultarLoteEventosProducao ou o eSocialConsultarLoteEventosProducaoRestrita</param>
        /// <returns></returns>
        private string ConsultarBase(dynamic Cliente, string XmlDoLote)
        {
            Cliente.Endpoint.Binding.OpenTimeout = new TimeSpan(0, _ConfiguracaoDaAplicacao.AppSettings.MinutosParaTimeOutDoServico, 0);
            Cliente.Endpoint.Binding.SendTimeout = new TimeSpan(0, _ConfiguracaoDaAplicacao.AppSettings.MinutosParaTimeOutDoServico, 0);
            Cliente.Endpoint.Binding.CloseTimeout = new TimeSpan(0, _ConfiguracaoDaAplicacao.AppSettings.MinutosParaTimeOutDoServico, 0);
            Cliente.Endpoint.Binding.ReceiveTimeout = new TimeSpan(0, _ConfiguracaoDaAplicacao.AppSettings.MinutosParaTimeOutDoServico, 0);

            try
            {
                Cliente.ClientCredentials.ClientCertificate.Certificate = _ServicoDeCertificadoDigital.Certificado;
                Cliente.Open();

                var RequisicaoDeConsultaDeLoteDeEventos = _ServicoDeXml.TextoParaElemento(XmlDoLote);
                var RetornoDoConsultaDeLoteDeEventos = Cliente.ConsultarLoteEventos(RequisicaoDeConsultaDeLoteDeEventos);
                Cliente.Close();

                return RetornoDoConsultaDeLoteDeEventos == null
                ? null
                : RetornoDoConsultaDeLoteDeEventos.OuterXml;
            }
            finally
            {
                if (Cliente.State != CommunicationState.Closed)
                    Cliente.Abort();
            }
        }

        /// <summary>
        /// Envia os eventos no serviço do eSocial
        /// </summary>
        /// <param name="XmlDoLote">Xml com o corpo de um lote</param>
        /// <returns>Xml de retorno do envio dos eventos</returns>
        public string Enviar(string XmlDoLote)
        {
            if (_ConfiguracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente == 1)
                return EnviarBase(new eSocialEnviarLoteEventosProducao.ServicoEnviarLoteEventosClient(), XmlDoLote);
            else
                return EnviarBase(new eSocialEnviarLoteEventosProducaoRestrita.ServicoEnviarLoteEventosClient(), XmlDoLote);
        }

        /// <summary>
        /// Consulta os eventos no serviço do eSocial
        /// </summary>
        /// <param name="XmlDoLote">Xml com o corpo de um lote</param>
        /// <returns>Xml de retorno do consulta dos eventos</returns>
        public string Consultar(string XmlDoLote)
        {
            if (_ConfiguracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente == 1)
                return ConsultarBase(new eSocialConsultarLoteEventosProducao.ServicoConsultarLoteEventosClient(), XmlDoLote);
            else
                return ConsultarBase(new eSocialConsultarLoteEventosProducaoRestrita.ServicoConsultarLoteEventosClient(), XmlDoLote);
        }

    }
}
