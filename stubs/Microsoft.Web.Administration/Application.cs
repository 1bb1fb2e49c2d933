/*
 * Stands in for Microsoft.Web.Administration.Application, ApplicationCollection, VirtualDirectory
 * and VirtualDirectoryCollection (see ServerManager.cs): the <application> elements of a <site>
 * and their <virtualDirectory> elements.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Microsoft.Web.Administration
{
    public sealed class ApplicationCollection : IEnumerable<Application>
    {
        private readonly XmlElement Site;

        internal ApplicationCollection(XmlElement site)
        {
            Site = site;
        }

        private List<Application> Aplicacoes
        {
            get { return Xml.Filhos(Site, "application").Select(e => new Application(e)).ToList(); }
        }

        public int Count
        {
            get { return Aplicacoes.Count; }
        }

        public Application this[int index]
        {
            get { return Aplicacoes[index]; }
        }

        /// <summary>
        /// The application with that path ("/PortalRh"), or null.
        /// </summary>
        public Application this[string path]
        {
            get { return Aplicacoes.FirstOrDefault(a => a.Path == path); }
        }

        public void Remove(Application element)
        {
            Site.RemoveChild(element.Elemento);
        }

        public IEnumerator<Application> GetEnumerator()
        {
            return Aplicacoes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public sealed class Application
    {
        internal readonly XmlElement Elemento;

        internal Application(XmlElement elemento)
        {
            Elemento = elemento;
        }

        public string Path
        {
            get { return Elemento.GetAttribute("path"); }
        }

        public string ApplicationPoolName
        {
            get { return Elemento.GetAttribute("applicationPool"); }
        }

        public VirtualDirectoryCollection VirtualDirectories
        {
            // A list read once, when this property is read, with no Add or Remove; in
            // Microsoft.Web.Administration the VirtualDirectoryCollection follows the
            // configuration and can be changed through Add and Remove.
            get { return new VirtualDirectoryCollection(Xml.Filhos(Elemento, "virtualDirectory").Select(e => new VirtualDirectory(e)).ToList()); }
        }
    }

    public sealed class VirtualDirectoryCollection : IEnumerable<VirtualDirectory>
    {
        private readonly List<VirtualDirectory> Diretorios;

        internal VirtualDirectoryCollection(List<VirtualDirectory> diretorios)
        {
            Diretorios = diretorios;
        }

        public int Count
        {
            get { return Diretorios.Count; }
        }

        public VirtualDirectory this[int index]
        {
            get { return Diretorios[index]; }
        }

        public IEnumerator<VirtualDirectory> GetEnumerator()
        {
            return Diretorios.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public sealed class VirtualDirectory
    {
        private readonly XmlElement Elemento;

        internal VirtualDirectory(XmlElement elemento)
        {
            Elemento = elemento;
        }

        public string PhysicalPath
        {
            get { return Elemento.GetAttribute("physicalPath"); }
        }
    }
}
