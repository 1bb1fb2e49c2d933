namespace Dominio.Base.Xml.Servicos {
    using Xml.Entidades;
    using Assinatura.Servicos;
    using Atributos;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Extensoes;

    /// <summary> Classe responsável pela serialização, assinatura, deserialização e validação de classes eSocial </summary>
    public class ServicoDeXmlDoeSocial : IServicoDeXmlDoeSocial {

        /// <summary> Construtor da classe </summary>
        /// <param name="servicoDeXml"> IServicoeXml </param>
        /// <param name="servicoDeCertificadoDigital"> IServicoDeCertificadoDigital </param>
        public ServicoDeXmlDoeSocial(IServicoDeXml servicoDeXml, IServicoDeCertificadoDigital servicoDeCertificadoDigital) {
            this._ServicoDeXml = servicoDeXml;
            this._ServicoDeCertificadoDigital = servicoDeCertificadoDigital;
        }
        /// <summary>Servoço de manipulação de Xml.</summary>
        public IServicoDeXml _ServicoDeXml { get; set; }

        /// <summary>Servoço de manipulação de certificado digital.</summary>
        public IServicoDeCertificadoDigital _ServicoDeCertificadoDigital { get; set; }

        /// <summary> Gera um Xml em formato string da classe informada como parâmetro </summary>
        /// <param name="Objeto"> Objeto de um evento eSocial </param>
        /// <returns> Xml do evento eSocial </returns>
        public XmlTextoDoeSocial GerarXmlTexto(object Objeto) => new XmlTextoDoeSocial() { ErrosValidacao = new List<string>(), Xml = this._ServicoDeXml.Serializar(Objeto) };

        /// <summary> Gera um Xml em formato XmlElement da classe informada como parâmetro </summary>
        /// <param name="Objeto"> Objeto de um evento eSocial </param>
        /// <returns> Xml do evento eSocial do tipo XmlElement </returns>
        public XmlElementoDoeSocial GerarXmlElemento(object Objeto) => new XmlElementoDoeSocial() { ErrosValidacao = new List<string>(), Xml = this._ServicoDeXml.SerializarParaElementoXml(Objeto) };

        /// <summary> Assina o conteúdo Xml com o certificado digital informado. </summary>
        /// <param name="Xml"> Xml a ser assinado </param>
        /// <returns> Xml assinado </returns>
        public XmlElementoDoeSocial Assinar(XmlElementoDoeSocial Xml) {
            Xml.Xml = this._ServicoDeXml.Assinar(Xml.Xml, this._ServicoDeCertificadoDigital.Certificado, this._ServicoDeCertificadoDigital.ProvedorDeServicoDeCriptografia);
            return Xml;
        }

        /// <summary> Valida o Xml com o Schema do evento do eSocial </summary>
        /// <param name="Objeto"> Objeto baseado no evento eSocial é utilizado para descobrir qual a versão do xsd usar </param>
        /// <param name="Xml"> Xml do evento eSocial </param>
        /// <returns> Xml validado </returns>
        public XmlTextoDoeSocial Validar(object Objeto, XmlTextoDoeSocial Xml) {
            var xsds = Objeto.GetType().ObterAtributo<ValidacaoXmlAttribute>().SelectMany(x => x.Schemas).ToArray();
            if (xsds == null || xsds.Count() == 0)
                throw new Exception("Não foram encontrados Schemas para validação do Xml.");
            Xml.ErrosValidacao = this._ServicoDeXml.Validar(Xml.Xml, xsds);
            return Xml;
        }

        /// <summary> Gera um objeto do tipo T a partir do Xml </summary>
        /// <typeparam name="T"> Tipo do objeto </typeparam>
        /// <param name="xml"> Arquivo Xml </param>
        /// <returns> Objeto do tipo T </returns>
        public T GerarObjeto<T>(string xml) => this._ServicoDeXml.Deserializar<T>(xml);
    }
}
