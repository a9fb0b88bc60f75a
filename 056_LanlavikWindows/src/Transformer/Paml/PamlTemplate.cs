/*
 * Handles the Paml root by walking its direct children and dispatching their content back through
 * the transformer. Form children are transformed whole, while Values, InputSettings and comment
 * children are only opened up so their own children get transformed.
 */
using System.Xml;
using System.Windows.Controls;
using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml;

namespace Lanlavik.Windows.Transformer.Paml
{
    public class PamlTemplate : PamlTemplateBase<PamlToXamlTransformer>
    {
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "Paml")
            {
                return false;
            }

            foreach (XmlNode child in node.ChildNodes)
            {
                switch (child.Name)
                {
                    case "Form":
                        this.Transformer.Transform(child);
                        continue;
                    default:
                        // Any other child name makes the whole root return false, although Forms
                        // met earlier have already written their output.
                        bool isNotComment = child.NodeType != XmlNodeType.Comment;
                        bool isNotValues = child.Name != "Values";
                        bool isNotInputSettings = child.Name != "InputSettings";
                        if (isNotComment && isNotValues && isNotInputSettings)
                        {
                            return false;
                        }
                        break;
                }

                // Values entries are recorded as they are reached, so a Values section must come
                // before any Form that refers to its keys with {key}; otherwise
                // ReadDeferredProperty throws.
                foreach (XmlNode innerChild in child.ChildNodes)
                {
                    this.Transformer.Transform(innerChild);
                }
            }

            return true;
        }
    }
}
