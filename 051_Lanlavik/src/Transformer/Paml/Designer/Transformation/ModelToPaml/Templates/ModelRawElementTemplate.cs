using Lanlavik.Transformer.Paml.Designer.Model;
using System;
using System.Linq;

namespace Lanlavik.Transformer.Paml.Designer.Transformation.ModelToPaml.Templates
{
	/// <summary>
	/// Writes any element generically: its attributes first, then its children by recursion, then
	/// the end tag.
	/// </summary>
	public class ModelRawElementTemplate : ModelRawElementTemplateBase<ModelToPamlTransformer>
	{
		/// <summary>
		/// Attributes must be written before any child, because XmlWriter rejects attributes once
		/// content has started.
		/// </summary>
		public override bool Transform(ElementBase node)
		{
			// comme on utilise le Result par référence, il est obligatoire d'utiliser cette référence pour générer le XML
			// d'un élément contenu dans un autre élément

			// création de l'élément
			Transformer.Result.WriteStartElement(node.Name);

			// création des attributs de l'élément
			foreach (AttributeBase attribute in node.Attributes)
			{
				String valueString = null;
				if (attribute.IsBinded)
				{
					// A binding writes back as "{ValueId}", which mirrors how FillAttributes
					// parses it.
					valueString = "{" + attribute.ValueId + "}";
				}
				else
				{
					// pour les attributs ayant les valeurs par défaut, on ne les respècifie pas dans le fichier PAML
					if (!attribute.IsDefaultValue)
					{
						// retrieve value representation from attribute
						if (attribute.GetType().IsSubclassOf(typeof(SingleValueAttribute<string>)))
						{
							// For string-valued subclasses the raw Value is written. A null Value
							// throws here.
							valueString = ((SingleValueAttribute<string>)attribute).Value.ToString();
						}
						else
						{
							valueString = attribute.GetStringFromValue();
						}
					}
				}
				// réécriture de la valeur de l'attribut uniquement si valueString est diffèrent de null (indiquant que les nouvelles valeurs par défaut
				// sont utilisées)
				if (valueString != null)
				{
					// A null valueString leaves the attribute out entirely, so a default value is
					// not written.
					Transformer.Result.WriteAttributeString(attribute.Name, valueString);
				}
			}

			// This scans every element for each node written, so the cost grows quadratically with
			// model size. OrderBy is stable, so siblings with equal OrderNum keep their list
			// order.
			var childElements = Transformer.RootElement.Elements
				.Where(item => item.ParentId == node.Id)
				.OrderBy(item => item.OrderNum);

			// parcours des éléments imbriqués
			foreach (var child in childElements)
			{
				Transformer.Transform(child);
			}

			// on ferme l'élement
			Transformer.Result.WriteEndElement();

			return true;
		}
	}
}
