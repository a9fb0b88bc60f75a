using Lanlavik.Transformer.Base;
using System.Xml;

namespace Lanlavik.Transformer.Paml.Designer.Transformation.PamlToModel.Templates
{
	/// <summary>
	/// Classe de base expliquant comment récupérer un <see cref="RawElement"/> depuis du Paml.
	/// </summary>
	/// <typeparam name="TTransformer">Le type du transformer.</typeparam>
	public abstract class PamlRawElementTemplateBase<TTransformer> : PamlElementTemplateBase<TTransformer>
		where TTransformer : Transformer<TTransformer, XmlNode>
	{
	}
}
