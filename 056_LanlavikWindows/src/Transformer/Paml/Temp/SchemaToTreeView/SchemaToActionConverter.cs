/*
 * Turns XSD texts into a tree-mode ActionControl by running a SchemaToActionTransformer, set up
 * with SchemaTemplates, over each source in order.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Lanlavik.Transformer.Base;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Transformer.Paml.Temp.SchemaToTreeView
{
    public class SchemaToActionConverter
    {
        #region SchemaSources
        private List<string> _schemaSources;
        public List<string> SchemaSources
        {
            get
            {
                if (_schemaSources == null)
                {
                    _schemaSources = new List<string>();
                }

                return _schemaSources;
            }
        }
        #endregion

        private SchemaToActionTransformer _transformer;

        public SchemaToActionConverter()
        {
            _transformer = new SchemaToActionTransformer();
            _transformer.Register(new SchemaTemplates());
        }

        public ActionControl Transform()
        {
            // The transformer reuses one ActionControl, so it is emptied first; every call
            // rebuilds and returns the same instance.
            _transformer.Result.Items.Clear();

            XmlDocument schemaDoc = new XmlDocument();

            foreach (var source in SchemaSources)
            {
                try
                {
                    StringReader stringReader = new StringReader(source);

                    schemaDoc.Load(stringReader);

                    // Stops at the first source whose root is accepted; sources that fail to parse
                    // are skipped silently and the next one is tried.
                    if (_transformer.Transform(schemaDoc.DocumentElement))
                        break;
                }
                catch (XmlException)
                {
                }
            }

            return _transformer.Result;
        }
    }
}
