/*
 * Stands in for Microsoft.Web.Administration.ApplicationPool, ApplicationPoolCollection,
 * ApplicationPoolProcessModel, ApplicationPoolRecycling, StartMode and ProcessModelIdentityType
 * (see ServerManager.cs): the <add> elements of <applicationPools>, with their <processModel> and
 * <recycling> children. Absent attributes read as IIS's defaults (32-bit off, runtime v4.0).
 */
using System;
using System.Linq;
using System.Xml;

namespace Microsoft.Web.Administration
{
    /// <summary>
    /// Only AlwaysRunning; the library's StartMode also has OnDemand, the IIS default.
    /// </summary>
    public enum StartMode
    {
        AlwaysRunning
    }

    /// <summary>
    /// Only LocalSystem; the library's identity types also include ApplicationPoolIdentity,
    /// NetworkService, LocalService and SpecificUser.
    /// </summary>
    public enum ProcessModelIdentityType
    {
        LocalSystem
    }

    public sealed class ApplicationPoolCollection
    {
        private readonly XmlElement Elemento;

        internal ApplicationPoolCollection(XmlElement elemento)
        {
            Elemento = elemento;
        }

        /// <summary>
        /// The pool with that name, or null.
        /// </summary>
        public ApplicationPool this[string name]
        {
            get
            {
                XmlElement pool = Xml.Filhos(Elemento, "add").FirstOrDefault(e => e.GetAttribute("name") == name);
                return pool == null ? null : new ApplicationPool(pool);
            }
        }

        public void Remove(ApplicationPool element)
        {
            Elemento.RemoveChild(element.Elemento);
        }
    }

    public sealed class ApplicationPool
    {
        internal readonly XmlElement Elemento;

        internal ApplicationPool(XmlElement elemento)
        {
            Elemento = elemento;
        }

        public bool Enable32BitAppOnWin64
        {
            get { return Xml.Logico(Elemento, "enable32BitAppOnWin64"); }
            set { Xml.Atribuir(Elemento, "enable32BitAppOnWin64", value); }
        }

        /// <summary>
        /// Write-only here, as are StartMode, IdentityType, IdleTimeout and
        /// DisallowOverlappingRotation; in Microsoft.Web.Administration each of these can also be
        /// read.
        /// </summary>
        public bool AutoStart
        {
            set { Xml.Atribuir(Elemento, "autoStart", value); }
        }

        public StartMode StartMode
        {
            set { Xml.Atribuir(Elemento, "startMode", value); }
        }

        public string ManagedRuntimeVersion
        {
            get { return Elemento.HasAttribute("managedRuntimeVersion") ? Elemento.GetAttribute("managedRuntimeVersion") : "v4.0"; }
        }

        public ApplicationPoolProcessModel ProcessModel
        {
            get { return new ApplicationPoolProcessModel(Xml.Filho(Elemento, "processModel")); }
        }

        public ApplicationPoolRecycling Recycling
        {
            get { return new ApplicationPoolRecycling(Xml.Filho(Elemento, "recycling")); }
        }
    }

    public sealed class ApplicationPoolProcessModel
    {
        private readonly XmlElement Elemento;

        internal ApplicationPoolProcessModel(XmlElement elemento)
        {
            Elemento = elemento;
        }

        public ProcessModelIdentityType IdentityType
        {
            set { Xml.Atribuir(Elemento, "identityType", value); }
        }

        public TimeSpan IdleTimeout
        {
            set { Xml.Atribuir(Elemento, "idleTimeout", value); }
        }
    }

    public sealed class ApplicationPoolRecycling
    {
        private readonly XmlElement Elemento;

        internal ApplicationPoolRecycling(XmlElement elemento)
        {
            Elemento = elemento;
        }

        public bool DisallowOverlappingRotation
        {
            set { Xml.Atribuir(Elemento, "disallowOverlappingRotation", value); }
        }
    }
}
