using System.Xml;

namespace Lanlavik.Configuration
{
	/// <summary>
	/// XmlElement.InnerXml getter does not make proper escapes it seems. This not the xml string
	/// corresponding to the content of an element. It needs to be escaped.
	/// This class enables it.
	/// </summary>
	internal class XmlEscaper
	{
		/// <summary>
		/// One document and element reused for every call, so an instance must not be shared across
		/// threads.
		/// </summary>
		private readonly XmlDocument doc = new XmlDocument();
		private readonly XmlElement temp;

		internal XmlEscaper()
		{
			temp = doc.CreateElement("temp");
		}

		internal string Escape(string xmlString)
		{
			if (string.IsNullOrEmpty(xmlString)) {
				return xmlString;
			}

			// Assigning InnerText and reading InnerXml makes the XML writer escape characters such
			// as & and <; Unescape reverses it.
			temp.InnerText = xmlString;
			return temp.InnerXml;
		}

		internal string Unescape(string escapedString)
		{
			if (string.IsNullOrEmpty(escapedString)) {
				return escapedString;
			}

			// Input that is not well-formed XML throws XmlException.
			temp.InnerXml = escapedString;
			return temp.InnerText;
		}
	}
}
