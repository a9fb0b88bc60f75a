using Lanlavik.Transformer.Paml.Designer.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Lanlavik.Transformer.Paml.Designer.Transformation.PamlToModel
{
	/// <summary>
	/// Classe comportant les méthodes communes utilisées par les <see cref="PamlToModelTemplate"/>.
	/// </summary>
	public static class PamlToModelHelper
	{
		/// <summary>
		/// Copies each XML attribute onto the model element. An attribute whose name matches one
		/// the element already declares is updated in place. Any other attribute is appended as a
		/// StringAttribute, so it is written back unchanged. Matching by name is ordinal, so
		/// "label" and "Label" do not match.
		/// </summary>
		public static void FillAttributes(ElementBase modelElement, XmlNode node)
		{
			if (modelElement == null || node == null)
			{
				return;
			}

			IEnumerator attributesEnum = node.Attributes.GetEnumerator();
			while (attributesEnum.MoveNext())
			{
				XmlAttribute xmlAttribute = (XmlAttribute)attributesEnum.Current;
				// When several declared attributes share a name, only the first one receives the
				// value.
				IEnumerable<AttributeBase> attributes = modelElement.Attributes.Where(attribute => string.Equals(attribute.Name, xmlAttribute.Name, StringComparison.Ordinal));
				// s'il existe des attributs avec le même nom qui ont été créés à partir d'un template
				// alors on set les valeurs des attributs
				if (attributes.Any())
				{
					// attribut trouvé
					AttributeBase attribute = attributes.First();
					// A value starting with '{' is read as a binding, except on "Setting". For
					// example "{Res1}" gives ValueId "Res1". Trim removes every leading and
					// trailing brace, so "{{A}}" also gives "A".
					if (!string.IsNullOrEmpty(xmlAttribute.Value) && xmlAttribute.Value[0] == '{' && !string.Equals(xmlAttribute.Name, "Setting", StringComparison.Ordinal))
					{
						attribute.ValueId = xmlAttribute.Value.Trim(new[] { '{', '}' });
						attribute.IsBinded = true;
						attribute.IsDefaultValue = false;
					}
					else if (xmlAttribute.Value != null)
					{
						// la valeur de l'attribut n'est pas vide (ce qui est interpreté comme la utilisation de la valeur par défaut)
						attribute.SetValueFromString(xmlAttribute.Value); // utilisation de la méthode overridée
						// SetValueFromString throws on the base class and on values the typed
						// subclass cannot parse. The exception then escapes this loop.
						attribute.IsBinded = false;
						attribute.IsDefaultValue = false;
					}
					else
					{
						// la valeur de l'attribut est vide
						attribute.IsBinded = false;
						attribute.IsDefaultValue = true;
					}
				}
				else
				{
					// les attributs avec le même nom n'ont pas été trouvés : ce sont des attributs qui ne sont pas pris en compte par le modèle
					// au lieu de créer ces attributs comme des éléments structurés dans le modèle, on les rajoute en tant que RawAttribut
					// permettant de conserver les informations non supportées par le modèle
					modelElement.Attributes.Add(new StringAttribute(xmlAttribute.Name, xmlAttribute.Value) { IsDefaultValue = false });
				}
			}
		}

		/// <summary>
		/// Transforms each child element of parentNode. It then attaches the element just added to
		/// the result by setting ParentId and a 1-based OrderNum. Text, comment and whitespace
		/// nodes are skipped by OfType&lt;XmlElement&gt;.
		/// </summary>
		public static void TransformChildren(PamlToModelTransformer transformer, XmlNode parentNode, int parentElementId)
		{
			if (transformer == null || parentNode == null)
			{
				return;
			}

			int orderNum = 1;
			foreach (XmlElement childNode in parentNode.ChildNodes.OfType<XmlElement>())
			{
				// The child's own children are transformed inside this call, so they are added to
				// the result first. GetLastAddedElement must run right after it, before any other
				// element is added.
				transformer.Transform(childNode);
				ElementBase lastParsedElement = transformer.GetLastAddedElement();

				// This relies on Transform having added exactly one element. If no template adds
				// one, the previous element is re-parented instead.
				lastParsedElement.ParentId = parentElementId;
				lastParsedElement.OrderNum = orderNum++;
			}
		}
	}
}
