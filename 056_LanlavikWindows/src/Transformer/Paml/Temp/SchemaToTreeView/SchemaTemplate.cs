/*
 * Handles the schema root node: each of its children is passed back to the transformer, and it
 * returns true to claim the node.
 */
using System.Xml;

namespace Lanlavik.Windows.Transformer.Paml.Temp.SchemaToTreeView
{
    public class SchemaTemplate : SchemaTemplateBase<SchemaToActionTransformer>
    {
        public override bool Transform(XmlNode node)
        {
            if (!node.Name.Contains("schema"))
                return false;

            foreach (XmlNode currentNode in node.ChildNodes)
            {
                Transformer.Transform(currentNode);
            }

            return true;
        }
    }
}
