/*
 * Accepts any node and passes each of its children back to the transformer, so nested schema
 * content can still reach ElementTemplate.
 */
using System.Xml;

namespace Lanlavik.Windows.Transformer.Paml.Temp.SchemaToTreeView
{
    public class UnknownElementTemplate : UnknownElementTemplateBase<SchemaToActionTransformer>
    {
        public override bool Transform(XmlNode node)
        {
            foreach (XmlNode currentNode in node.ChildNodes)
            {
                Transformer.Transform(currentNode);
            }

            return true;
        }
    }
}
