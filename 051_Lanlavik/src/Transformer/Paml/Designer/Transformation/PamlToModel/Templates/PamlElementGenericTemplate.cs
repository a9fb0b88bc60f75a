using System;
using System.Collections.Generic;
using System.Xml;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Transformer.Paml.Designer.Transformation.PamlToModel.Templates
{
	/// <summary>
	/// Classe implémentant comment récupérer depuis du Paml les éléments dont le type a été
	/// enregistré sous leur nom de balise (<see cref="RegisterPamlItem"/>) : l'élément est créé
	/// avec ses attributs déclarés, qui reçoivent les valeurs lues, puis ses fils sont lus.
	/// </summary>
	public class PamlElementGenericTemplate : PamlRawElementTemplateBase<PamlToModelTransformer>
	{
		private static readonly Dictionary<string, Type> _elementTypes = new Dictionary<string, Type>(StringComparer.Ordinal);

		/// <summary>
		/// Enregistre le type d'élément d'un descripteur sous son nom de balise ; les descripteurs
		/// sans nom de balise (ceux des attributs) sont ignorés.
		/// </summary>
		public static void RegisterPamlItem(PamlItemDescriptor descriptor)
		{
			if (descriptor == null || String.IsNullOrEmpty(descriptor.PamlName) || !typeof(ElementBase).IsAssignableFrom(descriptor.EntityType))
			{
				return;
			}
			lock (_elementTypes)
			{
				_elementTypes[descriptor.PamlName] = descriptor.EntityType;
			}
		}

		public override bool Transform(XmlNode node)
		{
			if (node == null)
			{
				return false;
			}

			Type elementType;
			lock (_elementTypes)
			{
				if (!_elementTypes.TryGetValue(node.Name, out elementType))
				{
					return false;
				}
			}

			ElementBase element = (ElementBase)Activator.CreateInstance(elementType);
			PamlToModelHelper.FillAttributes(element, node);
			PamlToModelHelper.TransformChildren(Transformer, node, element.Id);
			Transformer.Result.Elements.Add(element);
			return true;
		}
	}
}
