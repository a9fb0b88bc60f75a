/*
 * Writes each XML comment node met during the PAML to XAML transformation as a comment in the
 * result and returns true; any other node type returns false with nothing written.
 */
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Transformer.Paml;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Windows.Media;
using Lanlavik.Transformer.Base;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Transformer.Paml
{
    public class CommentTemplate : CommentTemplateBase<PamlToXamlTransformer>
    {
        public override bool Transform(XmlNode node)
        {
            if (node.NodeType != XmlNodeType.Comment) return false;

            Transformer.Result.WriteComment(node.InnerText);
            return true;
        }
    }
}
