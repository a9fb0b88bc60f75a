using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Transformer.Paml.Designer.Transformation.ModelToPaml.Templates
{
	/// <summary>
	/// Classe de base expliquant comment créer le paml associé a un <see cref="RawElement"/>.
	/// </summary>
	/// <typeparam name="TTransformer">Le type du transformer.</typeparam>
	public abstract class ModelRawElementTemplateBase<TTransformer> : ModelElementTemplateBase<TTransformer>
		where TTransformer : Transformer<TTransformer, ElementBase>
	{
	}
}
