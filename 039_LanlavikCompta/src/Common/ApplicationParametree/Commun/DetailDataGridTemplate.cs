/*
 * Turns a DetailDataGrid PAML node into an ExtendedGroupBox element written through the shared
 * Transformer. Header, icon and path properties are copied from the node. Every child except the
 * context menu is then handed back to the Transformer, so nested content is emitted inside the
 * still-open group box. When a TargetGrid attribute is present, the group box also gets a
 * converter resource and a right-type binding to that grid's current position. Each start element
 * is paired with a WriteEndElement, closed in reverse order.
 */
using System;
using System.Globalization;
using System.Xml;

using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Transformer.Paml;

using System.Windows.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Template de transformation d'un DetailDataGrid en GroupBox PAML.
    /// </summary>
    public class DetailDataGridTemplate : GroupBoxTemplate
    {
        /// <summary>
        /// Détermine si la transformation doit s'appliquer au noeud PAML transmis.
        /// </summary>
        /// <param name="node">Noeud PAML</param>
        /// <returns>Oui si cette transformation doit être appliquée</returns>
        public override bool Transform(XmlNode node)
        {
            // The match is ordinal and case-sensitive; returning false writes nothing and leaves
            // the node for another template.
            if (!String.Equals(node.Name, "DetailDataGrid", StringComparison.Ordinal))
                return false;

            PamlHelper.WriteStartElement<ExtendedGroupBox>(this.Transformer, "i");
            // Declares the localCommun prefix on the group box so the converter element written
            // further down can be resolved.
            PamlHelper.WriteProperty(this.Transformer, string.Format(CultureInfo.CurrentUICulture, "xmlns:{0}", "localCommun"), "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Commun;assembly=CO.ComptaGenerale.UI");

            PamlHelper.WriteHeaderedContentControlProperties(this.Transformer, node);

            PamlHelper.WriteDynamicResourceProperty(this.Transformer,node, "Icon", ExtendedGroupBox.HeaderIconProperty.Name);

            PamlHelper.SetPamlPathProperty(this.Transformer, node);

            foreach(XmlNode n in node.ChildNodes)
            {
                // The context menu child is skipped here because WriteContextMenu emits it
                // separately just after the loop.
                if(!String.Equals(n.Name, "DetailDataGrid.ContextMenu", StringComparison.Ordinal))
                    Transformer.Transform(n);
            }

            PamlHelper.WriteContextMenu<ExtendedGroupBox>(this.Transformer, node, "i");

            if(node.Attributes["TargetGrid"] != null)
            {
                // The converter resource is declared before the binding that looks it up by the
                // key xCurrentPositionToRightType.
                PamlHelper.WriteStartElementProperty<ExtendedGroupBox>(this.Transformer, "Resources", "i");
                PamlHelper.WriteStartElement<ItemsSourceCurrentPositionToRightTypeConverter>(this.Transformer, "localCommun");
                PamlHelper.WriteProperty(this.Transformer, "x:Key", "xCurrentPositionToRightType");
                PamlHelper.WriteEndElement(this.Transformer);
                PamlHelper.WriteEndElement(this.Transformer);

                PamlHelper.WriteStartElementProperty<FunctionManager>(this.Transformer, FunctionManager.OverrideRightTypeProperty.Name, "i");
                PamlHelper.WriteStartElement<Binding>(this.Transformer, null);
                PamlHelper.WriteProperty(this.Transformer, "ElementName", node.Attributes["TargetGrid"].Value);
                PamlHelper.WriteProperty(this.Transformer, "Path", "ItemsSource.CurrentPosition");
                PamlHelper.WriteProperty(this.Transformer, "Converter", "{StaticResource xCurrentPositionToRightType}");
                // The first end closes the Binding, the second closes the OverrideRightType
                // property element.
                PamlHelper.WriteEndElement(this.Transformer);
                PamlHelper.WriteEndElement(this.Transformer);
            }
            
            // Closes the ExtendedGroupBox opened at the start; returning true tells the caller the
            // node was handled.
            PamlHelper.WriteEndElement(this.Transformer);
            return true;
        }       
    }
}
