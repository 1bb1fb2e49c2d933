/*
 * Stands in for Microsoft.Web.Administration.Site and SiteCollection (see ServerManager.cs): the
 * <site> elements of <sites>, with their applications and bindings.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Microsoft.Web.Administration
{
    public sealed class SiteCollection : IEnumerable<Site>
    {
        private readonly XmlElement Elemento;

        internal SiteCollection(XmlElement elemento)
        {
            Elemento = elemento;
        }

        /// <summary>
        /// The site with that name, or null.
        /// </summary>
        public Site this[string name]
        {
            get { return this.FirstOrDefault(s => s.Name == name); }
        }

        public void Remove(Site element)
        {
            Elemento.RemoveChild(element.Elemento);
        }

        public IEnumerator<Site> GetEnumerator()
        {
            return Xml.Filhos(Elemento, "site").Select(e => new Site(e)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Only a name, applications and bindings; the library's Site also has an Id, a State and Start
    /// and Stop, which code built against this stub cannot call.
    /// </summary>
    public sealed class Site
    {
        internal readonly XmlElement Elemento;

        internal Site(XmlElement elemento)
        {
            Elemento = elemento;
        }

        public string Name
        {
            get { return Elemento.GetAttribute("name"); }
        }

        public ApplicationCollection Applications
        {
            get { return new ApplicationCollection(Elemento); }
        }

        public BindingCollection Bindings
        {
            get { return new BindingCollection(Xml.Filho(Elemento, "bindings")); }
        }
    }
}
