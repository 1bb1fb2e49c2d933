using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace Dominio.Base.Xml.Servicos
{
    public interface IServicoDeXml
    {
        XmlElement TextoParaElemento(string Xml);

        object Formatar(object Objeto);

        string RemoverCaracteresInvalidos(string Texto);

        void FormatarValores(ref object Objeto);

        string Serializar(object Objeto);

        XmlElement SerializarParaElementoXml(object Objeto);

        T Deserializar<T>(string Xml);

        List<string> Validar(string Xml, params string[] Schemas);

        XmlElement Assinar(XmlElement Xml, X509Certificate2 Certificado, AsymmetricAlgorithm ProvedorDeServicoDeCriptografia);
    }
}
