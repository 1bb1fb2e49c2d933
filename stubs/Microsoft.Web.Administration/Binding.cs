/*
 * Stands in for Microsoft.Web.Administration.Binding and BindingCollection (see ServerManager.cs):
 * the <binding> elements of a site, whose bindingInformation reads "address:port:host name", with
 * "*" for every address (0.0.0.0) and an empty host name for any.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;

namespace Microsoft.Web.Administration
{
    public sealed class BindingCollection : IEnumerable<Binding>
    {
        private readonly XmlElement Elemento;

        internal BindingCollection(XmlElement elemento)
        {
            Elemento = elemento;
        }

        public IEnumerator<Binding> GetEnumerator()
        {
            return Xml.Filhos(Elemento, "binding").Select(e => new Binding(e)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public sealed class Binding
    {
        private readonly XmlElement Elemento;

        internal Binding(XmlElement elemento)
        {
            Elemento = elemento;
        }

        public string Protocol
        {
            get { return Elemento.GetAttribute("protocol"); }
        }

        private string[] Informacao
        {
            get
            {
                // The host name comes after the last colon and the port before it, so an IPv6
                // address ("[::1]:80:") keeps its own colons.
                string texto = Elemento.GetAttribute("bindingInformation");
                int fimDaPorta = texto.LastIndexOf(':');
                int inicioDaPorta = texto.LastIndexOf(':', fimDaPorta - 1);
                return new[]
                {
                    texto.Substring(0, inicioDaPorta),
                    texto.Substring(inicioDaPorta + 1, fimDaPorta - inicioDaPorta - 1),
                    texto.Substring(fimDaPorta + 1)
                };
            }
        }

        public string Host
        {
            get { return Informacao[2]; }
        }

        public IPEndPoint EndPoint
        {
            get
            {
                string[] informacao = Informacao;
                IPAddress endereco = informacao[0] == "*" ? IPAddress.Any : IPAddress.Parse(informacao[0].Trim('[', ']'));
                return new IPEndPoint(endereco, int.Parse(informacao[1]));
            }
        }
    }
}
