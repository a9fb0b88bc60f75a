using System;
using System.Xml;

using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Transformer.Paml;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Permet de transformer un bloc "FormatedDateInputSetting" en grid indigo contenant une ExtendedTextBox PAML
    /// permettant de saisir des dates via un masque de saisie.
    /// </summary>
    public class FormatedDateInputSettingTemplate : InputSettingTemplate
    {
        #region Methodes protected

        /// <summary>
        /// Vérifie si la transformation s'applique bien pour le NodeName spécifié
        /// </summary>
        /// <param name="node">Xmlnode que l'on recherche</param>
        /// <returns>true si trouvé autrement false</returns>
        protected override bool Match(XmlNode node)
        {
            return String.Equals(node.Name, "FormatedDateInputSetting", StringComparison.Ordinal);
        }


        /// <summary>
        /// Templatise le XmlNode fournit en paramêtre
        /// </summary>
        /// <param name="node">Xmlnode ou le templatisé saisir</param>
        /// <param name="parentNode">Xmlnode modèle</param>
        /// <param name="valueNode">Xmlnode valeur</param>
        protected override void TransformToInput(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            // The date is shown in a read-only text block, not a text box, so the value is
            // displayed but not typed here.
            PamlHelper.WriteStartElement<ExtendedTextBlock>(Transformer, "i");

            PamlHelper.WriteControlProperties(Transformer, parentNode);
            WriteInputProperties(node, null);

            string textBinding = String.Empty;
            // Without a value node or Path the Text property is written as an empty string, so the
            // block shows nothing.
            if(valueNode != null && valueNode.Attributes["Path"] != null)
            {
                // The format is put in quotes inside StringFormat because a date format such as
                // dd/MM/yyyy would otherwise break the binding markup; with Path Date this gives
                // {Binding Path=Date,StringFormat="dd/MM/yyyy"}.
                textBinding = "{Binding Path=" + valueNode.Attributes["Path"].Value + ",StringFormat=\"" + ObtenirFormat(node.Attributes["Format"]) + "\"}";
            }

            PamlHelper.WriteProperty(Transformer, TextBlock.TextProperty.Name, textBinding);

            PamlHelper.SetPamlPathProperty(Transformer, parentNode);

            PamlHelper.WriteContextMenu<ExtendedTextBlock>(Transformer, parentNode, "i");

            PamlHelper.WriteEndElement(Transformer);
        }

        /// <summary>
        /// Met les attribut spécifique d'une colonne d'une Grid Indigo
        /// </summary>
        /// <param name="node"></param>
        /// <param name="parentNode"></param>
        /// <param name="valueNode"></param>
        protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<DisplayDataTextColumn>(Transformer, "i");
            WriteColumnProperties(parentNode, valueNode);
            WriteInputColumnProperties(node, parentNode);

            PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName("Binding"), valueNode);
            // The column receives the same format as the single field, through FormatText rather
            // than a StringFormat binding.
            PamlHelper.WriteProperty(Transformer, ExtendedDataGridTextColumn.FormatTextProperty.Name, ObtenirFormat(node.Attributes["Format"]));
            // The column is forced read-only whatever rights the grid has, matching the
            // display-only single field.
            PamlHelper.WriteProperty(Transformer, "i:FunctionManager.OverrideRightType", "ReadOnly");
            PamlHelper.WriteEndElement(Transformer);
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Obtient le format de la date à utiliser.
        /// </summary>
        /// <param name="format">Format de la date.</param>
        /// <returns>Format de la fate à utiliser.</returns>
        private static string ObtenirFormat(XmlAttribute format)
        {
            // A missing or empty Format falls back to day/month/four-digit year, for example
            // 05/03/2024.
            if(format != null && !string.IsNullOrEmpty(format.Value))
            {
                return format.Value;
            }
            else
            {
                return "dd/MM/yyyy";
            }
        }
        #endregion
    }
}
