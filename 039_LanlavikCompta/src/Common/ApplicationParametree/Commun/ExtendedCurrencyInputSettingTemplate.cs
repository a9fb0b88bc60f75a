using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Transformer.Paml;
using System;
using System.Xml;
using Lanlavik.Transformer.Base;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// Permet de transformer un ExtendedCurrencyInputSettingTemplate en ExtendedTextBox PAML.
	/// </summary>
    public class ExtendedCurrencyInputSettingTemplate : CurrencyInputSettingTemplate
	{
		/// <summary>
		/// Vérifie si la transformation s'applique bien pour le NodeName spécifié
		/// </summary>
		/// <param name="node">Xmlnode que l'on recherche</param>
		/// <returns>true si trouvé autrement false</returns>
		protected override bool Match(XmlNode node)
		{
            // The name matched is CurrencyInputSetting, not the class name with the Extended
            // prefix.
            return String.Equals(node.Name, "CurrencyInputSetting", StringComparison.Ordinal);
		}

		/// <summary>
		/// Templatise le XmlNode fournit en paramêtre
		/// </summary>
		/// <param name="node">Xmlnode ou le templatisé saisir</param>
		/// <param name="parentNode">Xmlnode modèle</param>
		/// <param name="valueNode">Xmlnode valeur</param>
		protected override void TransformToInput(XmlNode node, XmlNode parentNode, XmlNode valueNode)
		{
			PamlHelper.WriteStartElement<ExtendedTextBox>(Transformer, "i");
			PamlHelper.WriteControlProperties(Transformer, parentNode);
			WriteInputProperties(node, null);
            // TextType Double makes the text box treat its input as a number.
            PamlHelper.WriteProperty(Transformer, "TextType", "Double");
			if (node.Attributes["Format"] != null && !string.IsNullOrEmpty(node.Attributes["Format"].Value))
			{
				string formatText = Lanlavik.Compta.ComptaGenerale.FormattageDonneeRules.ConvertirFormatMonetaire(node.Attributes["Format"].Value);
				// FormatText is written only when the converted monetary format is non-empty, so
				// an empty or unknown Format leaves the control's default formatting.
				if (!string.IsNullOrEmpty(formatText))
				{
					PamlHelper.WriteProperty(Transformer, "FormatText", formatText);
				}

			}

			// MaxLengthPropertyName lets the value helper also set the maximum length from the
			// value node.
			PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName(ExtendedTextBox.TextProperty.Name) { MaxLengthPropertyName = ExtendedTextBox.MaxLengthProperty.Name }, valueNode);
			PamlHelper.SetPamlPathProperty(Transformer, parentNode);
			PamlHelper.WriteContextMenu<ExtendedTextBox>(Transformer, parentNode, "i");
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
			PamlHelper.WriteStartElement<ExtendedDataGridTextColumn>(Transformer, "i");
			WriteColumnProperties(parentNode, valueNode);
			WriteInputColumnProperties(node, parentNode);

			// The column repeats the numeric type and format of the input so cells and the edit
			// field display the same way.
			PamlHelper.WriteProperty(Transformer, "TextType", "Double");
			if (node.Attributes["Format"] != null && !string.IsNullOrEmpty(node.Attributes["Format"].Value))
			{
				string formatText = Lanlavik.Compta.ComptaGenerale.FormattageDonneeRules.ConvertirFormatMonetaire(node.Attributes["Format"].Value);          
				if (!string.IsNullOrEmpty(formatText))
				{
					PamlHelper.WriteProperty(Transformer, "FormatText", formatText);
				}
			}
			// For a column the value goes into the Binding property instead of Text.
			PamlHelper.WriteValueProperty(Transformer, new ValuePropertyName("Binding") { MaxLengthPropertyName = ExtendedDataGridTextColumn.MaxLengthProperty.Name }, valueNode);
			PamlHelper.WriteEndElement(Transformer);
		}
	}
}
