using Lanlavik.Transformer.Paml.Designer.Model;
using System.Xml;

namespace Lanlavik.Transformer.Paml.Designer.Transformation.PamlToModel.Templates
{
	/// <summary>
	/// Classe implémentant comment récupérer un <see cref="RawElement"/> depuis du Paml.
	/// </summary>
	public class PamlRawElementTemplate : PamlRawElementTemplateBase<PamlToModelTransformer>
	{
		/// <summary>
		/// Copies a node with all its attributes as raw strings, so elements that have no dedicated
		/// template survive a round trip.
		/// </summary>
		public override bool Transform(XmlNode node)
		{
			if (node == null)
			{
				return false;
			}

			// The element's Id is read before the children are transformed, because the children
			// record it as their ParentId.
			RawElement rawElement = new RawElement(node.Name);

			// lecture des attributs
			foreach (XmlAttribute attribute in node.Attributes)
			{
				rawElement.Attributes.Add(new StringAttribute(attribute.Name, attribute.Value) { IsDefaultValue = false });
			}

			// lecture des fils
			PamlToModelHelper.TransformChildren(Transformer, node, rawElement.Id);

			// The element is added after its children, so they come before it in Elements. Each
			// child's OrderNum still keeps its sibling order for output.
			Transformer.Result.Elements.Add(rawElement);
			return true;
		}
	}
}
