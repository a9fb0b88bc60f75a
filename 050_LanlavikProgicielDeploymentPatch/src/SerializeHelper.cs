/*
 * Reads an XmlElement attribute as a typed value for the manifest parser, supporting Guid, int,
 * int?, Version and string. Missing, blank and unparsable values are reported through
 * LayerDescription.ThrowXmlError as XmlException.
 */
using System;
using System.Linq;
using System.Xml;
using System.Text;
using System.Globalization;
using Lanlavik.Progiciel.Deployment.Patch.Utils;

namespace Lanlavik.Progiciel.Deployment.Patch
{
	public static class SerializeHelper
	{
		public static TType GetAttributeValue<TType>(this XmlElement element, string attributeName, AttributeRequirement requirements = AttributeRequirement.ValueRequired)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// Matched by exact, case-sensitive qualified name.
			XmlAttribute attribute = element.Attributes.OfType<XmlAttribute>().FirstOrDefault(A => string.Equals(A.Name, attributeName, StringComparison.Ordinal));
			if (attribute == null)
			{
				// A missing attribute throws for ValueRequired and ValueCanBeEmpty; any other
				// requirement falls through to default(TType), which is 0, Guid.Empty or null.
				if (requirements == AttributeRequirement.ValueRequired || requirements == AttributeRequirement.ValueCanBeEmpty)
				{
					LayerDescription.ThrowXmlError(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("MissingAttribute"), attributeName));
				}
			}
			else
			{
				string text = attribute.Value;
				// Whitespace-only text counts as blank and throws only under ValueRequired.
				// Non-blank text is parsed without trimming, so a string comes back exactly as
				// written, spaces included.
				if (string.IsNullOrEmpty(text.Trim()))
				{
					if (requirements == AttributeRequirement.ValueRequired)
					{
						LayerDescription.ThrowXmlError(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("MissingValue"), attributeName));
					}
					return default(TType);
				}
				if (typeof(TType) == typeof(Guid))
				{
					Guid guid;
					if (Guid.TryParse(text, out guid))
					{
						return (TType)((object)guid);
					}
					LayerDescription.ThrowXmlError(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("WrongValue"), attributeName));
				}
				else if (typeof(TType) == typeof(Int32))
				{
					Int32 number;
					// Parsed with the current culture; text that does not fit an Int32, such as
					// "99999999999", fails and throws WrongValue.
					if (Int32.TryParse(text, out number))
					{
						return (TType)((object)number);
					}
					LayerDescription.ThrowXmlError(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("WrongValue"), attributeName));
				}
				else if (typeof(TType) == typeof(int?))
				{
					int optionalNumber;
					if (int.TryParse(text, out optionalNumber))
					{
						return (TType)((object)optionalNumber);
					}
					LayerDescription.ThrowXmlError(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("WrongValue"), attributeName));
				}
				else if (typeof(TType) == typeof(Version))
				{
					Version releaseVersion;
					if (Version.TryParse(text, out releaseVersion))
					{
						return (TType)((object)releaseVersion);
					}
					LayerDescription.ThrowXmlError(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("WrongValue"), attributeName));
				}
				else
				{
					// Any other TType throws PatchOperationException, but only when the attribute
					// holds a non-blank value; absent or blank attributes return the default for
					// every type.
					if (typeof(TType) == typeof(string))
					{
						return (TType)((object)text);
					}
					throw new Utils.PatchLogger.PatchOperationException(ResourceHelper.GetString("TypeNotSupported"), "TypeNotSupported");
				}
			}
			// Reached only when the attribute is absent and the requirement allows that.
			return default(TType);
		}
	}
}
