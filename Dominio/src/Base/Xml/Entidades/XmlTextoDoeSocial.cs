/*
 * Pairs an XML string with a list of validation error messages.
 */
using System.Collections.Generic;

namespace Dominio.Base.Xml.Entidades
{
	public class XmlTextoDoeSocial
	{
		public string Xml { get; set; }
		public List<string> ErrosValidacao { get; set; }
	}
}
