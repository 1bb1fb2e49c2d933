namespace Dominio.Base.Xml.Servicos {
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml;


    public interface IServicoDeXml {
        /// <summary> Converte o texto recebido em um XmlElement </summary>
        /// <param name="Xml"> Texto a ser convertido </param>
        /// <returns></returns>
        XmlElement TextoParaElemento(string Xml);

        /// <summary> Formata o valor passado no padrão do eSocial </summary>
        /// <param name="Objeto"> Objeto a ser formatado </param>
        /// <returns> Objeto </returns>
        object Formatar(object Objeto);

        string RemoverCaracteresInvalidos(string Texto);

        /// <summary> Procura e formata todos os atributos string </summary>
        /// <param name="Objeto"> Objeto a ser procurado </param>
        void FormatarValores(ref object Objeto);

        /// <summary> Serializa o objeto para string </summary>
        /// <param name="Objeto"> Objeto a ser serializado </param>
        /// <returns> string </returns>
        string Serializar(object Objeto);

        /// <summary> Serializa o objeto para XmlElement </summary>
        /// <param name="Objeto"> Objeto a ser serializado </param>
        /// <returns> XmlElement </returns>
        XmlElement SerializarParaElementoXml(object Objeto);

        /// <summary> Converte o Xml em Objeto </summary>
        /// <typeparam name="T"> Tipo do objeto </typeparam>
        /// <param name="Xml"> Conteúdo Xml </param>
        /// <returns> Objeto do tipo Xml </returns>
        T Deserializar<T>(string Xml);

        /// <summary> Valida o Xml conforme os XSDs informados </summary>
        /// <param name="Xml"> XmlElement a ser validado </param>
        /// <param name="Schemas"> Nomes dos XSds a serem utilizados </param>
        /// <returns> Lista de erros </returns>
        List<string> Validar(string Xml, params string[] Schemas);

        /// <summary> Assina o Xml com o certificado digital informado e com a assinatura do eSocial de SHA256. </summary>
        /// <param name="Xml"> XmlElement a ser assinado </param>
        /// <param name="Certificado"> Certificado digital </param>
        /// <param name="ProvedorDeServicoDeCriptografia"> Provedor do serviço de criptografia </param>
        /// <returns> Xml assinado </returns>
        XmlElement Assinar(XmlElement Xml, X509Certificate2 Certificado, AsymmetricAlgorithm ProvedorDeServicoDeCriptografia);
    }
}
