using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.IO;
using System.Text;
using System.Xml;

namespace Lanlavik.Transformer.Paml.Designer.Transformation.ModelToPaml
{
	/// <summary>
	/// Writes a model tree as indented UTF-8 XML into a caller-supplied stream. The stream stays
	/// open, and the writer is only flushed.
	/// </summary>
	public class ModelToPamlManager
	{
		private ModelToPamlTransformer _transformer;

		/// <summary>
		/// Crée une nouvelle instance de la classe <see cref="ModelToPamlManager"/>.
		/// </summary>
		public ModelToPamlManager()
		{
			_transformer = new ModelToPamlTransformer();
		}

		/// <summary>
		/// Enregistre un nouveau template dans le transformer.
		/// </summary>
		/// <param name="template">Le template à enregistrer.</param>
		public void RegisterTemplate(ITemplate<ElementBase, ModelToPamlTransformer> template)
		{
			_transformer.Register(template, false);
		}

		/// <summary>
		/// Convertit un <see cref="ElementBase"/> en un document XML au format PAML.
		/// </summary>
		/// <param name="rootElement">Le projet à transformer.</param>
		/// <param name="result">Le stream vers le fichier Paml de destination.</param>
		public void Transform(PamlElement rootElement, Stream result)
		{
			// The writer is replaced on every call, so templates always write to the stream of the
			// current call.
			_transformer.Result = new XmlTextWriter(result, Encoding.UTF8) { Formatting = Formatting.Indented };

			// ajout de l'élément racine de façon à l'avoir en "mémoire"
			_transformer.RootElement = rootElement;

			// Ajout du prologue XML
			_transformer.Result.WriteStartDocument();

			_transformer.Transform(rootElement);
			// Without Flush, buffered output may never reach the stream, because the writer is not
			// disposed.
			_transformer.Result.Flush();
		}
	}
}
