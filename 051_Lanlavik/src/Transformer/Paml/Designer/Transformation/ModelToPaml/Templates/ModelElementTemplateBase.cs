using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Transformer.Paml.Designer.Transformation.ModelToPaml.Templates
{
	/// <summary>
	/// Classe de base expliquant comment créer le Paml associé à un modèle.
	/// </summary>
	/// <typeparam name="TTransformer">Le type du transformer associé au template.</typeparam>
	public abstract class ModelElementTemplateBase<TTransformer> : Template<ElementBase, TTransformer>
		where TTransformer : Transformer<TTransformer, ElementBase>
	{
	}
}
