namespace Dominio.Base.Xml.Servicos {
    using Xml.Entidades;

    public interface IServicoDeXmlDoeSocial {
        /// <summary> Gera um Xml em formato string da classe informada como parâmetro </summary>
        /// <param name="Objeto"> Objeto de um evento eSocial </param>
        /// <returns> Xml do evento eSocial </returns>
        XmlTextoDoeSocial GerarXmlTexto(dynamic Objeto);

        /// <summary> Gera um Xml em formato XmlElement da classe informada como parâmetro </summary>
        /// <param name="Objeto"> Objeto de um evento eSocial </param>
        /// <returns> Xml do evento eSocial do tipo XmlElement </returns>
        XmlElementoDoeSocial GerarXmlElemento(dynamic Objeto);

        /// <summary> Assina o conteúdo Xml com o certificado digital informado. </summary>
        /// <param name="Xml"> Xml a ser assinado </param>
        /// <returns> Xml assinado </returns>
        XmlElementoDoeSocial Assinar(XmlElementoDoeSocial Xml);

        /// <summary> Valida o Xml com o Schema do evento do eSocial </summary>
        /// <param name="Objeto"> Objeto baseado no evento eSocial é utilizado para descobrir qual a versão do xsd usar </param>
        /// <param name="Xml"> Xml do evento eSocial </param>
        /// <returns> Xml validado </returns>
        XmlTextoDoeSocial Validar(dynamic Objeto, XmlTextoDoeSocial Xml);

        /// <summary> Gera um objeto do tipo T a partir do Xml </summary>
        /// <typeparam name="T"> Tipo do objeto </typeparam>
        /// <param name="xml"> Arquivo Xml </param>
        /// <returns> Objeto do tipo T </returns>
        T GerarObjeto<T>(string xml);
    }
}
