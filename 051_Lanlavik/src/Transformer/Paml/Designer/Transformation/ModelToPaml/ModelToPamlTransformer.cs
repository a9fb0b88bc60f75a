using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Xml;

namespace Lanlavik.Transformer.Paml.Designer.Transformation.ModelToPaml
{
	/// <summary>
	/// Classe décrivant le transformer <see cref="ElementBase"/> vers du Paml.
	/// </summary>
	public class ModelToPamlTransformer : Transformer<ModelToPamlTransformer, ElementBase>
	{
		/// <summary>
		/// This is set per run by ModelToPamlManager. Templates write through it directly.
		/// </summary>
		private XmlWriter _result;
		private CompositeTemplate<ElementBase, ModelToPamlTransformer> _rootTemplate;

		/// <summary>
		/// Obtient le résultat de la transformation.
		/// </summary>
		public XmlWriter Result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Obtient l'élément racine d'un modèle. Cette propriété est utilisée dans le template <see cref="Templates.ModelRawElementTemplate"/> pour pouvoir sélectionner les
		/// enfants de l'élément la <c>Parent des éléments SANS parent</c> (c'est-à-dire l'élément actuellement traité).
		/// </summary>
		public PamlElement RootElement
		{
			// This is the flat store holding all elements of the model. Child lookup filters it by
			// ParentId.
			get; set;
		}

		/// <summary>
		/// Revoie le template root utilisé par le transformer.
		/// </summary>
		public override CompositeTemplate<ElementBase, ModelToPamlTransformer> RootTemplate
		{
			get { return _rootTemplate; }
			set { _rootTemplate = value; }
		}

		/// <summary>
		/// Crée une nouvelle instance de la classe <see cref="ModelToPamlTransformer"/>.
		/// </summary>
		public ModelToPamlTransformer()
		{
			// The composite root template dispatches each element to the registered templates.
			RootTemplate = new ModelCompositeTemplate<ModelToPamlTransformer>();
			RootTemplate.Transformer = this;
		}
	}
}
