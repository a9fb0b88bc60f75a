using System;
using System.Xml.Schema;
using System.Xml;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Transformer.Base;
using System.Text;
using Lanlavik.Transformer.Paml;

namespace Lanlavik.Windows.Transformer.Paml
{
	/// <summary>
	/// Classe permettant de transformer un élément paml en son équivalent xaml en l'enregistrant dans un stream.
	/// Le stream du résultat est celui auquel on a accès en lecture.
	/// </summary>
	public class PamlToXamlManager
	{
		/// <summary>
		/// Transformer qui va permettre de transformer le document Paml en document Xaml.
		/// </summary>
		private PamlToXamlTransformer _transformer;

        /// <summary>
        /// Schemas every document is validated against: the embedded PAML schema added in the
        /// constructor plus any added through RegisterSchema.
        /// </summary>
        private XmlSchemaSet _schemaSet = null;

		/// <summary>
		/// Constructeur de la classe
		/// </summary>
		public PamlToXamlManager()
		{
			// On récupère le transformer
			_transformer = new PamlToXamlTransformer();

			// On indique les templates de transformation 
			_transformer.Register(new LanlavikTemplates());

            _schemaSet = new XmlSchemaSet();
            // The manifest resource name is the default namespace plus the folder path of the
            // embedded file, so moving or renaming the xsd changes this string.
            _schemaSet.Add(null, XmlReader.Create(typeof(PamlToXamlManager).Assembly.GetManifestResourceStream("Lanlavik.Windows.Transformer.Paml.Schemas.PamlSchema.xsd")));
		}

		/// <summary>
		/// Register a template associated to this transformer
		/// </summary>
		/// <param name="template">Template to register</param>
		public void RegisterTemplate(ITemplate<XmlNode, PamlToXamlTransformer> template)
		{
			_transformer.Register(template);
		}

        public void RegisterSchema(string schemaUri)
        {
            // A null target namespace makes the set use the namespace declared inside the schema
            // itself.
            _schemaSet.Add(null, schemaUri);
        }

        public void RegisterSchema(Stream schemaStream)
        {
            _schemaSet.Add(null, new XmlTextReader(schemaStream));
        }

        /// <summary>
        /// Returns all validation messages joined by "\n". It returns an empty string when there
        /// are none or pamlSources is null. Every source writes into the same result writer.
        /// Because errorString accumulates, once any source has produced a message, later sources
        /// are validated but no longer transformed.
        /// </summary>
        public string Validate(IEnumerable<Stream> pamlSources, Stream result)
		{
            if (pamlSources == null)
                return string.Empty;

            XmlDocument pamlDoc = new XmlDocument();
            pamlDoc.Schemas.Add(_schemaSet);

            // The writer is not closed here; Transform flushes it and clears Result after this
            // returns.
            _transformer.Result = new XmlTextWriter(result, Encoding.UTF8) { Formatting = Formatting.Indented };

            string errorString = "";

            foreach (Stream pamlSource in pamlSources)
            {
                try
                {
                    // Load replaces the previous content, so one document is reused for every
                    // source.
                    pamlDoc.Load(pamlSource);


                    pamlDoc.Validate((Object o, ValidationEventArgs e) =>
                    {
                        if (!string.IsNullOrEmpty(errorString))
                        {
                            errorString += "\n";
                        }
                        errorString += e.Message;
                    });


                    // on fait la transformation, elle seule est capable de voir si
                    // le document a été mal formé
                    if (string.IsNullOrEmpty(errorString))
                    {
                        _transformer.Transform(pamlDoc.DocumentElement);
                    }
                }
                catch (XmlException e)
                {
                    // Malformed XML is reported in its own dialog and is not added to the returned
                    // string; the loop goes on with the next source.
                    DialogBox.ShowMessage(e.Message, MessageBoxButton.OK);
                }
            }

            return errorString;
		}

        /// <summary>
        /// Returns the stream positioned at its end, so readers must rewind it first.
        /// </summary>
        public MemoryStream Transform(IEnumerable<Stream> pamlSources)
        {
            MemoryStream xamlStream = new MemoryStream();

            string errorString = Validate(pamlSources, xamlStream);

            if (!string.IsNullOrEmpty(errorString))
            {
                DialogBox.ShowMessage(errorString, MessageBoxButton.OK);
            }

            // The XmlTextWriter buffers its output, so without this flush the returned stream can
            // be empty or cut short. Result is then cleared so the next call starts with a new
            // writer.
            if (_transformer.Result != null)
            {
                _transformer.Result.Flush();
            }
            _transformer.Result = null;

            return xamlStream;
        }
	}
}
