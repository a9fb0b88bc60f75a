/*
 * Writes an ExtendedBoolInputSetting node as a Grid wrapping an ExtendedCheckBox whose IsChecked
 * is bound from the value node. Layout attributes go on the Grid. Control properties, the PAML
 * path and the context menu are taken from the parent model node. Match accepts only nodes named
 * exactly ExtendedBoolInputSetting. When the parent has a Label, it becomes the check box content.
 * If the node also sets a FlowDirection, that content is written as an explicit text block.
 */
using System;
using System.Xml;

using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Transformer;
using Lanlavik.Windows.Transformer.Paml;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;

using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Permet de transformer un ExtendedBoolInputSetting en ExtendedCheckBox PAML.
    /// </summary>
    public class ExtendedBoolInputSettingTemplate : BoolInputSettingTemplate
    {
        /// <summary>
        /// Vérifie si la transformation s'applique bien pour le NodeName spécifié
        /// </summary>
        /// <param name="node">Xmlnode que l'on recherche</param>
        /// <returns>true si trouvé autrement false</returns>
        protected override bool Match(XmlNode node)
        {
            return String.Equals(node.Name, "ExtendedBoolInputSetting", StringComparison.Ordinal);
        }


        /// <summary>
        /// Templatise le XmlNode fournit en paramêtre
        /// </summary>
        /// <param name="node">Xmlnode ou le templatisé saisir</param>
        /// <param name="parentNode">Xmlnode modèle</param>
        /// <param name="valueNode">Xmlnode valeur</param>
        protected override void TransformToInput(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<Grid>(Transformer, null);
            // ColSpan and VerticalAlignment are copied onto the wrapping Grid rather than the
            // check box, so the surrounding layout positions the Grid. Each is written only if the
            // parent node carries it.
            if(parentNode.Attributes[TablePanel.ColSpanProperty.Name] != null)
                PamlHelper.WriteProperty(Transformer, TablePanel.ColSpanProperty.Name, parentNode.Attributes[TablePanel.ColSpanProperty.Name].Value);
            if(parentNode.Attributes[FrameworkElement.VerticalAlignmentProperty.Name] != null)
                PamlHelper.WriteProperty(Transformer, FrameworkElement.VerticalAlignmentProperty.Name, parentNode.Attributes[FrameworkElement.VerticalAlignmentProperty.Name].Value);
            PamlHelper.WriteStartElement<ExtendedCheckBox>(Transformer, "i");

            PamlHelper.WriteControlProperties(Transformer, parentNode);
            // Input properties come from the node itself, while control properties above come from
            // parentNode.
            WriteInputProperties(node, null);

            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(ExtendedCheckBox.IsCheckedProperty.Name), valueNode);

            PamlHelper.SetPamlPathProperty(Transformer, parentNode);            

            if(parentNode.Attributes["Label"] != null)
            {
                // With a FlowDirection on the node, the check box takes that direction and the
                // label is written as an explicit Content text block instead of through
                // WriteLabelProperty.
                if(node.Attributes[FrameworkElement.FlowDirectionProperty.Name] != null)
                {                                        
                    PamlHelper.WriteProperty(Transformer, FrameworkElement.FlowDirectionProperty.Name, node.Attributes[FrameworkElement.FlowDirectionProperty.Name].Value);                    
                    PamlHelper.WriteStartElementProperty<ExtendedCheckBox>(Transformer, "Content", "i");
                    PamlHelper.WriteStartElement<ExtendedTextBlock>(Transformer, "i");

                    // The text block is set back to LeftToRight so the label reads left to right
                    // whatever direction the check box uses. The 5 unit left margin spaces the
                    // text from the box.
                    PamlHelper.WriteProperty(Transformer, FrameworkElement.FlowDirectionProperty.Name, FlowDirection.LeftToRight.ToString());
                    PamlHelper.WriteProperty(Transformer, TextBox.TextProperty.Name, parentNode.Attributes["Label"].Value); 
                    PamlHelper.WriteProperty(Transformer, FrameworkElement.MarginProperty.Name, "5,0,0,0"); 

                    PamlHelper.WriteEndElement(Transformer);
                    PamlHelper.WriteEndElement(Transformer);
                }
                else
                {
                    // Without a FlowDirection, the inherited helper writes the label into the
                    // check box Content property.
                    WriteLabelProperty(parentNode, valueNode, ContentControl.ContentProperty.Name);
                }
            }

            PamlHelper.WriteContextMenu<ExtendedCheckBox>(Transformer, parentNode, "i");           

            // Closes the ExtendedCheckBox first, then the Grid, in reverse order of the two start
            // elements.
            PamlHelper.WriteEndElement(Transformer);
            PamlHelper.WriteEndElement(Transformer);
        }
    }
}
