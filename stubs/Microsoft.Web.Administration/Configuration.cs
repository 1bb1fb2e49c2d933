/*
 * Stands in for Microsoft.Web.Administration.Configuration, ConfigurationSection and OverrideMode
 * (see ServerManager.cs). A section is the element at its path ("system.web/authentication") under
 * the file's root, for the server, or under the application's <location>; missing elements are
 * added. Its effective override mode is the overrideMode attribute ("Allow" or "Deny") of the
 * section element or of its nearest ancestor that has one (in IIS this comes from configSections
 * and <location overrideMode>); with none it is Allow.
 */
using System;
using System.Xml;

namespace Microsoft.Web.Administration
{
    public enum OverrideMode
    {
        Inherit,
        Allow,
        Deny
    }

    public sealed class Configuration
    {
        private readonly XmlElement Raiz;

        internal Configuration(XmlElement raiz)
        {
            Raiz = raiz;
        }

        public ConfigurationSection GetSection(string sectionPath)
        {
            XmlElement elemento = Raiz;
            foreach (string nome in sectionPath.Split('/'))
                elemento = Xml.Filho(elemento, nome);
            return new ConfigurationSection(elemento);
        }
    }

    public sealed class ConfigurationSection
    {
        private readonly XmlElement Elemento;

        internal ConfigurationSection(XmlElement elemento)
        {
            Elemento = elemento;
        }

        public OverrideMode OverrideModeEffective
        {
            get
            {
                for (XmlElement e = Elemento; e != null; e = e.ParentNode as XmlElement)
                {
                    var modo = e.HasAttribute("overrideMode") ? (OverrideMode)Enum.Parse(typeof(OverrideMode), e.GetAttribute("overrideMode"), true) : OverrideMode.Inherit;
                    if (modo != OverrideMode.Inherit)
                        return modo;
                }
                return OverrideMode.Allow;
            }
        }

        public object this[string attributeName]
        {
            set { Xml.Atribuir(Elemento, attributeName, value); }
        }

        public void SetAttributeValue(string attributeName, object value)
        {
            Xml.Atribuir(Elemento, attributeName, value);
        }
    }
}
