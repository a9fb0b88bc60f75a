/*
 * Converts a TablePanel element into an i:TablePanel. Panel attributes, margins and the PamlPath
 * come first. Column definitions and rows are then written as property elements, and a context
 * menu follows before the panel closes. Attributes must be written before any child element,
 * because the transformer's output writer only accepts attributes on an element that is still
 * open. Cell contents are passed back to the transformer for dispatch, so nested panels and
 * controls recurse through the same templates.
 */
using System.Xml;

using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml;

using Lanlavik.Windows.Controls;
using System.Windows;

namespace Lanlavik.Windows.Transformer.Paml
{
    public class TablePanelTemplate : TablePanelTemplateBase<PamlToXamlTransformer>
    {
        public override bool Transform(XmlNode node)
        {
            if (node.Name != "TablePanel")
            {
                return false;
            }

            this.Transformer.WriteStartElement<TablePanel>(LanlavikTemplates.Namespace);
            this.Transformer.WritePanelProperties(node);
            this.Transformer.WriteProperty(node, "HorizontalMargin", TablePanel.HorizontalMarginProperty.Name);
            // An explicit VerticalMargin may also be a {key} reference resolved through Values or
            // InputSettings.
            if (node.Attributes["VerticalMargin"] == null)
            {
                // by default the panel gets a vertical margin of 1 (individual controls can override it).
                this.Transformer.WriteProperty("VerticalMargin", "1");
            }
            else
            {
                this.Transformer.WriteProperty(node, "VerticalMargin", TablePanel.VerticalMarginProperty.Name);
            }

            // set xaml property to a unique path
            this.Transformer.SetPamlPathProperty(node);

            // Only the two property-element children are recognised; other direct children of the
            // panel, including controls placed outside TableRows, produce no output.
            foreach (XmlNode child in node.ChildNodes)
            {
                switch (child.Name)
                {
                    case "TablePanel.TableColumnDefinitions":
                        this.Transformer.WriteStartElementProperty<TablePanel>("TableColumnDefinitions", LanlavikTemplates.Namespace);
                        // Column definitions accept any element name, unlike rows, which must be
                        // named TableRow.
                        foreach (XmlNode column in child.ChildNodes)
                        {
                            // Non-element children such as comments are skipped without output.
                            if (column.NodeType != XmlNodeType.Element)
                            {
                                continue;
                            }

                            this.Transformer.WriteStartElement<TableColumnDefinition>(LanlavikTemplates.Namespace);

                            // Width and IndexedName are the only column attributes carried over;
                            // IndexedName becomes x:Uid.
                            this.Transformer.WriteProperty(column, "Width", TableColumnDefinition.WidthProperty.Name);
                            this.Transformer.WriteProperty(column, "IndexedName", UIElement.UidProperty.Name, "x");

                            this.Transformer.WriteEndElement();
                        }
                        break;
                    case "TablePanel.TableRows":
                        this.Transformer.WriteStartElementProperty<TablePanel>("TableRows", LanlavikTemplates.Namespace);
                        foreach (XmlNode row in child.ChildNodes)
                        {
                            // Comments and any child not named TableRow are skipped, so nothing is
                            // written for them.
                            if (row.Name != "TableRow")
                            {
                                continue;
                            }

                            this.Transformer.WriteStartElement<TableRow>(LanlavikTemplates.Namespace);
                            // Rows get the same size, alignment, accessibility and ColSpan
                            // handling as any framework element.
                            this.Transformer.WriteFrameworkElementProperties(row);

                            foreach (XmlNode item in row.ChildNodes)
                            {
                                // Each cell item goes back to the transformer, which picks the
                                // matching template.
                                this.Transformer.Transform(item);
                            }

                            this.Transformer.WriteEndElement();
                        }
                        break;
                    default:
                        // Skipping with continue also skips the WriteEndElement below, which is
                        // only valid after a case has opened a property element.
                        continue;
                }
                // Closes the TableColumnDefinitions or TableRows property element opened by the
                // case above.
                this.Transformer.WriteEndElement();
            }

            // Write Context Menu and End of TablePanel element
            this.Transformer.WriteContextMenu<TablePanel>(node, LanlavikTemplates.Namespace);

            // Closes the TablePanel element itself; the context menu was written as a property
            // element inside it.
            this.Transformer.WriteEndElement();
            return true;
        }
    }
}
