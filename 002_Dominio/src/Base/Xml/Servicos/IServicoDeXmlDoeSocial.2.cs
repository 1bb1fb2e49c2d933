using Dominio.Base.Xml.Entidades;

namespace Dominio.Base.Xml.Servicos
{
    public interface IServicoDeXmlDoeSocial
    {
        XmlTextoDoeSocial GerarXmlTexto(object Objeto);
        XmlElementoDoeSocial GerarXmlElemento(object Objeto);
        XmlElementoDoeSocial Assinar(XmlElementoDoeSocial Xml);
        XmlTextoDoeSocial Validar(object Objeto, XmlTextoDoeSocial Xml);

        T GerarObjeto<T>(string xml);
    }
}
