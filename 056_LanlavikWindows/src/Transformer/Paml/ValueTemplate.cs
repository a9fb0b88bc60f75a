/*
 * Records each Value found under a Values section in the transformer, so later {key} attributes
 * resolve to it. No XAML is written, and a Value elsewhere still returns true, so it is dropped
 * silently.
 */
using System.Xml;
using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml;

namespace Lanlavik.Windows.Transformer.Paml
{
    public class ValueTemplate : ValueTemplateBase<PamlToXamlTransformer>
    {
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "Value")
            {
                return false;
            }

            XmlNode parent = node.ParentNode;
            if (parent.Name == "Values")
            {
                this.Transformer.AddOrReplaceValue(node);
                return true;
            }
            else
            {
                return true;
            }
        }

    }
}
