using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Linq;

namespace Lanlavik.Transformer.Paml.Designer.Transformation.PamlToModel
{
	/// <summary>
	/// Classe décrivant un transformer Paml vers un modèle.
	/// </summary>
	public class PamlToModelTransformer : PamlTransformerBase<PamlToModelTransformer>
	{
		/// <summary>
		/// This is null until Initialize is called.
		/// </summary>
		private PamlElement _result;

		/// <summary>
		/// Obtient l'élément contenant le résultat de la transformation.
		/// </summary>
		public PamlElement Result
		{
			get { return _result; }
		}

		/// <summary>
		/// Récupère le dernier élément ajouté au résultat.
		/// </summary>
		/// <returns>Le dernier élément ajouté au résultat.</returns>
		/// <remarks>Méthode utilisée lors de l'ajout des éléments <see cref="ElementBase"/> dans le modèle.</remarks>
		public ElementBase GetLastAddedElement()
		{
			// This throws if Initialize has not been called (_result is null) or if no element has
			// been added yet.
			return _result.Elements.Last();
		}

		/// <summary>
		/// Crée une nouvelle instance de la classe <see cref="PamlToModelTransformer"/>.
		/// </summary>
		public PamlToModelTransformer()
		{
			// The composite root template dispatches each node to the registered templates.
			RootTemplate = new PamlCompositeTemplate<PamlToModelTransformer>();
			RootTemplate.Transformer = this;
		}

		/// <summary>
		/// Méthode utilisée lors du processus de transformation pour initialiser le résultat.
		/// </summary>
		public void Initialize()
		{
			// This must be called before any Transform. Calling it discards the previous result.
			_result = new PamlElement();
		}
	}
}
