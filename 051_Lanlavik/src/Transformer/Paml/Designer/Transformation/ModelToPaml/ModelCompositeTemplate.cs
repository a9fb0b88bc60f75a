using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Transformer.Paml.Designer.Transformation.ModelToPaml
{
	/// <summary>
	/// Classe représentant un <see cref="CompositeTemplate{TModelElement, TTransformer}"/> dont <see cref="ElementBase"/> est le type du noeud.
	/// </summary>
	/// <typeparam name="TTransformer">Le type du transformer associé au template.</typeparam>
	public class ModelCompositeTemplate<TTransformer> : CompositeTemplate<ElementBase, TTransformer>
		where TTransformer : Transformer<TTransformer, ElementBase>
	{
	}
}
