/*
 * Part of the stand-in for Microsoft.Web.Administration (see ServerManager.cs): child elements of the
 * configuration file, added when missing, and attribute values written as IIS writes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Microsoft.Web.Administration
{
    internal static class Xml
    {
        public static XmlElement Filho(XmlElement pai, string nome)
        {
            XmlElement filho = Filhos(pai, nome).FirstOrDefault();
            if (filho == null)
            {
                filho = pai.OwnerDocument.CreateElement(nome);
                pai.AppendChild(filho);
            }
            return filho;
        }

        public static IEnumerable<XmlElement> Filhos(XmlElement pai, string nome)
        {
            return pai.ChildNodes.OfType<XmlElement>().Where(e => e.Name == nome);
        }

        public static void Atribuir(XmlElement elemento, string atributo, object valor)
        {
            string texto = valor is bool ? valor.ToString().ToLowerInvariant() : Convert.ToString(valor);
            elemento.SetAttribute(atributo, texto);
        }

        public static bool Logico(XmlElement elemento, string atributo)
        {
            return elemento.GetAttribute(atributo).Equals("true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
