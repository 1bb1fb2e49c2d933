namespace Dominio.Base.Xml.Entidades {
    using System.Collections.Generic;
    using System.Xml;

    public class XmlElementoDoeSocial {

        /// <summary> Conteúdo XML armazenado em um elemento XmlElement </summary>
        public XmlElement Xml { get; set; }

        public List<string> ErrosValidacao { get; set; }
    }
}
