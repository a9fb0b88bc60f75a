/*
 * Turns a "Button" XML node into an ExtendedButton element through the shared Transformer and
 * returns false for any other node name. Attributes are written as properties first, then child
 * nodes are transformed, then the context menu, and the element is closed last. Properties must
 * come before children, so this order must be kept.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Xml;
    using Lanlavik.Windows.Transformer.Paml;

    /// <summary>
    /// Représente un template de création de zone de saisie de type bouton d'action.
    /// </summary>
    public class ActionButtonTemplate : ButtonTemplate
    {
        /// <summary>
        /// Transforme le noeud en zone de saisie.
        /// </summary>
        /// <param name="node">Le noeud à transformer.</param>
        /// <returns>true si le noeud a pu être transformé.</returns>
        public override bool Transform(XmlNode node)
        {
            if (!string.Equals(node.Name, "Button", StringComparison.Ordinal))
            {
                return false;
            }

            this.Transformer.WriteStartElement<Lanlavik.Windows.Controls.ExtendedButton>("i");
            this.Transformer.WriteControlProperties(node);

            this.Transformer.WriteProperty(node, "Content", ContentControl.ContentProperty.Name);

            var icon = node.Attributes.GetNamedItem("Icon");

            // A blank Icon attribute is removed from the input node itself, so only a non-blank
            // icon reaches the dynamic resource property.
            if (icon != null && string.IsNullOrWhiteSpace(icon.Value))
            {
                node.Attributes.Remove((XmlAttribute)icon);
            }

            this.Transformer.WriteDynamicResourceProperty(node, "Icon", "Icon");

            if (node.Attributes["Action"] != null)
            {
                // For example, Action="Save" produces "{i:CommandLink Path=Module.SaveCommand}".
                this.Transformer.WriteProperty(
                    ButtonBase.CommandProperty.Name,
                    "{i:CommandLink Path=Module." + node.Attributes["Action"].Value + "Command}");
            }

            this.Transformer.WriteProperty(node, "ActionParameter", ButtonBase.CommandParameterProperty.Name);
            this.Transformer.WriteProperty(node, "Type", "Type");

            // Only writable nodes get their rights inheritance from parents turned off.
            if (!node.IsReadOnly)
            {
                this.Transformer.WriteProperty("i:FunctionManager.InheritParentsRights", "false");
            }

            this.Transformer.SetPamlPathProperty(node);

            foreach (XmlNode childNode in node.ChildNodes)
            {
                // Button.ContextMenu children are skipped here and left to WriteContextMenu below.
                if (!string.Equals(childNode.Name, "Button.ContextMenu", StringComparison.Ordinal))
                {
                    this.Transformer.Transform(childNode);
                }
            }

            this.Transformer.WriteContextMenu<System.Windows.Controls.Button>(node);
            this.Transformer.WriteEndElement();
            return true;
        }
    }
}
