using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Lanlavik.Transformer.Paml.Designer.Transformation.PamlToModel
{
	/// <summary>
	/// Classe décrivant un manager pour transformer des fichiers Paml en un modèle.
	/// </summary>
	public class PamlToModelManager
	{
		/// <summary>
		/// One transformer is reused for every call to Transform, and its Result is reset by
		/// Initialize.
		/// </summary>
		private PamlToModelTransformer _transformer;

		/// <summary>
		/// Crée une nouvelle instance de la classe <see cref="PamlToModelManager"/>.
		/// </summary>
		public PamlToModelManager()
		{
			_transformer = new PamlToModelTransformer();
		}

		/// <summary>
		/// Enregistre un nouveau template dans le transformer.
		/// </summary>
		/// <param name="template">Le template à enregistrer.</param>
		public void RegisterTemplate(ITemplate<XmlNode, PamlToModelTransformer> template)
		{
			// Templates registered here apply to every later Transform call on this manager.
			_transformer.Register(template, false);
		}

		/// <summary>
		/// Transforme des fichiers Paml en un modèle.
		/// </summary>
		/// <param name="pamlSources">Les stream vers les fichiers Paml.</param>
		/// <returns>L'élément racine du modèle obtenu.</returns>
		public PamlElement Transform(IEnumerable<Stream> pamlSources)
		{
			// A null source list returns null rather than an empty root.
			if (pamlSources != null)
			{
				// on boucle sur les documents XML ou PAML
				XmlDocument document = new XmlDocument();
				// A null resolver keeps external DTDs and entities from being fetched while
				// loading.
				document.XmlResolver = null;
				_transformer.Initialize();
				foreach (Stream pamlStream in pamlSources)
				{
					// Indexing is started and finished around each stream, so indexed names are
					// scoped per file. It still runs for a stream that fails to parse.
					PamlIndexedNameHelper.InitializeIndexing();
					try
					{
						// A stream that is not well-formed XML is skipped. Elements it added
						// before the error stay in the result. Exceptions other than XmlException
						// propagate.
						document.Load(pamlStream);
						// on boucle sur les noeuds de chaque document XML ou PAML
						foreach (XmlNode node in document.DocumentElement.ChildNodes)
						{
							// on traite le noeud
							_transformer.Transform(node);
						}
					}
					catch (XmlException)
					{
						// on passe simplement au stream suivant
					}
					PamlIndexedNameHelper.FinalizeIndexing();
				}
				// on récupère le résultat de la conversion
				return _transformer.Result;
			}
			return null;
		}
	}
}
