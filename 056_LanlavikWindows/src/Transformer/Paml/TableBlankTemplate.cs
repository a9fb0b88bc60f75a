/*
 * Turns a TableBlank element into an empty i:TableBlank that fills table cells. Only ColumnSpan is
 * copied, written as the attached TablePanel.ColSpan; other attributes and any child nodes are
 * dropped.
 */
using System.Xml;

using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml;

using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Transformer.Paml
{
    public class TableBlankTemplate : TableBlankTemplateBase<PamlToXamlTransformer>
    {
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "TableBlank")
            {
                return false;
            }

            this.Transformer.WriteStartElement<TableBlank>(LanlavikTemplates.Namespace);
            // A {key} ColumnSpan is looked up in Values, then InputSettings.
            this.Transformer.WriteProperty(node, "ColumnSpan", "TablePanel.ColSpan", LanlavikTemplates.Namespace);
            this.Transformer.WriteEndElement();
            return true;
        }
    }
}
